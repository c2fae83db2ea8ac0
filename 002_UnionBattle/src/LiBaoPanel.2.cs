/*
 * Shows one reward chest over a dimmed background; a tap opens a BaoXiang panel with reward and
 * EndAct, and the caller sets the public fields before Start. Without a reward nothing is drawn,
 * and control passes straight to EndAct, or to the main menu when EndAct is null.
 */
using UnityEngine;

/// <summary>
/// 通关宝箱.
/// </summary>
class LiBaoPanel : MyPanelBase {
	private const string mainPath = "TiaoZhan/";
	public string TexPath;
	public bagReward reward;
	public System.Action EndAct;
	public override void Start()
	{
		base.Start();
		if(reward != null)
		{
			ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);
			// The title texture and arrow are added only when CreateTexture returns non-zero for
			// TexPath.
			if (GoblinRes.Inst.CreateTexture(TexPath, false) != 0)
			{
				Goblin.CreateSimple(this.transform, new Vector3(0f, 70f, -15f), TexPath, null, GBE_Anchor.MiddleCenter);
				Goblin jiantou = Goblin.CreateSimple(this.transform, new Vector3(0f, 39f, -15f), mainPath + "jiantou_libao", null, GBE_Anchor.MiddleCenter);
				jiantou.transform.Rotate(0f, 0f, 270f);
			}
			ComUICtrl.CreateLiBao(this.gameObject, mainPath + "libao", new Vector3(0f, 0f, -10f), null);
			ImageButton blinkBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 1f, 1f, MLString.DIAN_JI_DA_KAI_LI_BAO, new Vector3(1f, 1f, 1f), -100f, -43f);
			blinkBtn.ButtonCallBack = delegate
			{
				Destroy(blinkBtn.gameObject);
				CreatePanel<BaoXiang>(this.transform, new Vector3(0f, 0f, -30f)).SetData(this.reward, this.EndAct);
			};
		}else
		{
			if(this.EndAct != null)
			{
                this.EndAct();
			}else
			{
				MainMenuMeths.Inst.SetBtnMainZhuYe();
			}
		}
	}
}
