/*
 * Shows a reward popup: a dimmed background, a spinning glow, an item image that grows in, a line
 * of text with the item count and name, and a blinking claim button. SetData must run before
 * Start, which builds everything from the stored values. The claim button either runs the stored
 * callback or, when a bag reward is set, opens a BaoXiang panel over the popup and hands the
 * callback to it.
 */
using UnityEngine;
class CheckResultPage :PageBase
{
    private string texturePath;
    private int itemNum;
    private string itemName;
    private string add;
    Vector3 scale;

    public void SetData(string texturePath, int itemNum, string itemName,string add,System.Action action=null, bagReward bagward =null,float scale = 1)
    {
        this.texturePath = texturePath;
        this.itemNum = itemNum;
        this.itemName = itemName;
        this.add = add;
        this.action = action;
        this.bagward = bagward;
        this.scale = new Vector3(scale, scale, scale);
        // Appending DestroySelf means that whoever finally invokes action also closes this page;
        // with a null action the delegate holds only DestroySelf.
        this.action += this.DestroySelf;
    }
    /// <summary>
    /// 充值礼包或者7日大礼包 特殊使用
    /// </summary>
    bagReward bagward;
    private System.Action action;

    public override void Start()
    {
        base.Start();
        ItemShowEffect();
    }

    private void ItemShowEffect()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5), 0.5f);
        GameObject showPrentObj = new GameObject("showPrentObj");
        showPrentObj.transform.parent = transform;
        showPrentObj.transform.localPosition = new Vector3(0, 0, 0);
        Goblin prentGuangObj = Goblin.CreateSimple(showPrentObj.transform, new Vector3(0, 2.25f, -17), "GainCardInfo/guang");
        prentGuangObj.transform.localScale = Vector3.one * 3.6f;
        prentGuangObj.transform.localRotation = new Quaternion(30, 0, 0, 0);
        iTween.PunchScale(prentGuangObj.gameObject, new Vector3(10f, 10f, 0), 3f);
        // Adds 360 degrees on z every 3 seconds, linearly, looping forever.
        iTween.RotateAdd(prentGuangObj.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        ///--------初始化小G--------///
        AsyncTextureSprite daoju = ComUICtrl.CreateAsyncTextureSprite(showPrentObj, new Vector3(0, 6, -25), texturePath);
        // Starts at 0.2 scale and grows to 1.7 over 1.5 seconds.
        daoju.transform.localScale = Vector3.one * 0.2f;
        iTween.ScaleTo(daoju.gameObject, new Vector3(1.7f, 1.7f, 1), 1.5f);
        string txt = string.Format(MLString.NING_HUO_DE_LE, itemNum, MLString.LIANG_CI, itemName);
        if (!string.IsNullOrEmpty(add))
        {
            // The extra text goes on its own line, and only when add is non-empty.
            txt += "\n" + add;
        }
        ComUICtrl.CreatText(showPrentObj, new Vector3(0, -20f, -25), "Reward", txt, Color.white, FontSize.None);
        ImageButton blinkBtn = ComUICtrl.CreateBlinkBase(gameObject, null, 0f, 1f, MLString.DIAN_JI_LING_QU, new Vector3(1, 1, 1f), -100, -55);
        blinkBtn.ButtonCallBack = () =>
        {
            if (bagward != null)
            {
                // BaoXiang is placed at z -37, in front of this page, and receives the action, so
                // closing it also ends in DestroySelf.
                BaoXiang MyBaoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -37));
                MyBaoXiang.SetData(bagward, action);
                Destroy(blinkBtn.gameObject);
                Destroy(daoju.gameObject);
            }
            else
            {
                action();
            }         
        };
    }
}
