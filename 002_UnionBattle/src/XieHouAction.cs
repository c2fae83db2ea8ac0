// The player's choice in a stranger or friend encounter on a stage.
public enum XieHouAction
{
	JieJian,
	WenHou,
	JingJiu,
}
