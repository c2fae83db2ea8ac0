using UnityEngine;

// The player's bar at the top of the in-game screens: name, level, silver, yuanbao and stamina,
// kept up to date with UserInfo.
public class cMainPlayerInfo : MonoBehaviour
{
	public static cMainPlayerInfo Inst;

	private SpriteText nameText;
	private SpriteText levelText;
	private SpriteText goldText;
	private SpriteText yuanBaoText;
	private SpriteText energyText;
	private int userinfo_change = -1;

	// Combat power: HP + attack + defence over the cards in the line-up, as FightResultMeths rates a side.
	public int zhanLi
	{
		get
		{
			int num = 0;
			foreach (OneCardInfo card in GameDataMng.UserInfo.usedCards)
			{
				num += card.HP + card.Attack + card.Defence;
			}
			return num;
		}
	}

	void Awake()
	{
		Inst = this;
		transform.localPosition = new Vector3(0, 95, 0);
		nameText = ComUICtrl.CreatText(gameObject, new Vector3(-60, 0, 0), "name", string.Empty);
		levelText = ComUICtrl.CreatText(gameObject, new Vector3(-30, 0, 0), "level", string.Empty);
		goldText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, 0), "gold", string.Empty);
		yuanBaoText = ComUICtrl.CreatText(gameObject, new Vector3(30, 0, 0), "yuanbao", string.Empty);
		energyText = ComUICtrl.CreatText(gameObject, new Vector3(60, 0, 0), "energy", string.Empty);
	}

	void Update()
	{
		if (GameDataMng.UserInfo == null || !GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
		{
			return;
		}
		nameText.Text = GameDataMng.UserInfo.NickName;
		levelText.Text = MLString.DENG_JI + " " + GameDataMng.UserInfo.Level;
		goldText.Text = MLString.TONG_QIAN + " " + GameDataMng.UserInfo.Gold;
		yuanBaoText.Text = MLString.YUAN_BAO + " " + GameDataMng.UserInfo.YuanBao;
		energyText.Text = MLString.TI_LI + " " + GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
	}
}
