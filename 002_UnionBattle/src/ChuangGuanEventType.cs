// Stage events; the server names them by these member names.
public enum ChuangGuanEventType
{
	NoEvent,
	AreaEvent,
	CardEvent,
	TroveEvent,
	EquipEvent,
	YuanBaoEvent,
	JinBaoXiangEvent,
	YinBaoXiangEvent,
	TongBaoXiangEvent,
	GoldEvent,
	BossEvent,
	HongBaoEvent,
	PVPEvent,
	StrangerEvent,
	FriendEvent,
}
