/// <summary>
/// Friendship tiers, from UserInfoUtils.getIntimacyType.
/// </summary>
public enum IntimacyType
{
	RenShi,
	ShuXi,
	ZhiJi,
	JieBai,
	ShengSiZhiJiao,
}
