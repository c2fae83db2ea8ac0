// How a union is paid for on creation.
public enum PayType
{
	YuanBao,
	YinLiang,
}
