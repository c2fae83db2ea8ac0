/*
 * Builds one stage entry for a scrolling stage list and keeps its energy and experience bars in
 * step with the player's data. setStageInfo must run first to store the stage, its double-reward
 * flags and the player's crossing record. Start2 then creates the text background, the description
 * and three rows: the energy and experience bars, a row each subclass must supply, and the cost
 * and reward line. OnEnable reads the current level's experience cap into MaxExp before the
 * experience bar is filled. Refreshes started on one item walk every item of the enclosing scroll
 * list, so all entries show the same energy and experience values.
 */
using System;
using UnityEngine;
using LitJson;

public abstract class StageListItemBase : UIListItemContainer
{
    protected const string MainPath = "RenWu/";
	/// <summary>
	/// Experience needed for the current level, read in OnEnable; the experience ratio for stages
	/// with IDs up to 900 divides by it.
	/// </summary>
	private int MaxExp;
	
	protected int bigMapID;
	protected int midMapID;
	protected int stageID;

    protected ChuangGuanPage parent;
    /// <summary>
    /// Looks up the ChuangGuanPage ancestor on first use and caches it; this is separate from the
    /// chuangGuanPage field that setStageInfo fills.
    /// </summary>
    protected ChuangGuanPage Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<ChuangGuanPage>(gameObject);
            }
            return parent;
        }
    }

    protected OneStageInfo stageInfo;
    protected OneStageCrossingInfo crossingInfo;
    public bool drawGuideArrow;

    protected System.Action<bool> enableAct;
    /// <summary>
    /// Replaces every listener at once; setStageInfo calls this, so passing null there drops
    /// anything added earlier with AddEnableAct.
    /// </summary>
    public void SetEnableAct(System.Action<bool> enableAct)
    {
        this.enableAct = enableAct;
    }

    public void AddEnableAct(System.Action<bool> addEnableAct)
    {
        // Combines with the existing listeners, so UpdateData calls each of them with the same
        // enabled flag.
        enableAct += addEnableAct;
    }

    protected System.Action<UIButton> guideAction;
    public void SetGuideAction(System.Action<UIButton> guideAction)
    {
        this.guideAction = guideAction;
    }

    protected ChuangGuanPage chuangGuanPage;

    protected ImageButton goBtn;
    public ImageButton BtnChuang { get { return goBtn; } }
    protected bool goldDouble = false;
    protected bool expDouble = false;

    protected SpriteText stageDescr;
    protected string Descr
    {
        set
        {
            stageDescr.Text = value;
        }
    }

    protected Goblin fieldBG;
    protected Goblin textBg;

    protected ProChanged energyChanged;
    protected DJText energyText;

    protected ProChanged expChanged;
    protected DJText expText;

    public virtual void CheckGuide()
    {
        
    }

    public override void Start2()
    {
        base.Start2();

        // createBg must come first, because ShowTextValue and every row builder attach their
        // objects to textBg.
        createBg();
        ShowTextValue();

        // The guide arrow appears only when the flag is set, the stage is under 100 percent
        // complete, the player is level 1 or lower and no guide sequence is running.
        if (drawGuideArrow && crossingInfo.Complete < 100 && GameDataMng.UserInfo.Level <= 1 && !GuidePage.isGuiding)
        {
            GuidePage.AddArrowToButton(transform, goBtn, 0, GuidePage.AddArrowDefaultY + GuidePage.ERWEI_CHUANGGUAN_OFFSET);
        }
    }

    private void createBg()
    {
        textBg = Goblin.CreateSimple(transform, new Vector3(0, -32, 0), MainPath + "txt_bg");
    }

    private void ShowTextValue()
    {
        ShowTextValue(textBg.gameObject);
    }

    /// <summary>
    /// Lays out the description, its frame and the three info rows; English and Thai each get their
    /// own font size, offset, width or vertical position for the description.
    /// </summary>
    protected void ShowTextValue(GameObject parent)
    {
        FontSize stagedescrsize = FontSize.BETWEEN;
        float stage_off = -1.5f;
        float stage_x = -60.6086f;
        float stage_y = 26.5764f;
        float stage_w = 120;

        if (GameConfig.Language == LanguageType.EN)
        {
            stagedescrsize = FontSize.None;
            stage_off = -1.8f;
            stage_x = -61.93112f;

            stage_w = 125f;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            stage_y = 24.2348f;
            stage_w = 123f;
        }
        
        stageDescr = ComUICtrl.CreatText(parent, new Vector3(-60.6086f, stage_y, -3), "stageInfoDescr",
            string.Empty, Color.white, stagedescrsize, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, stage_w, stage_off);

        if (GameConfig.Language == LanguageType.TH)
        {
            stageDescr.SetLineSpacing(0.72f);
        }

        fieldBG = Goblin.CreateSimple(parent.transform, gbd_Union.InputFrame, new Rect(0f, 0f, 600f, 61f), "Field_BG", GBE_Anchor.MiddleLeft);
        fieldBG.transform.localPosition = new Vector3(-62.5536f, 25.5176f, -2.5f);
        fieldBG.transform.localScale = new Vector3(1f, 1.1f, 1f);

        // Rows are 10 units apart, at about 16.28, 6.28 and -3.72, and the bottom row is narrowed
        // by 20 on each side, so its span of -62..62 becomes -42..42.
        float fisrt_y = 16.276243f;
        float y_off = 10f;

		float x_left = -62f;
		float x_right = 62f;
		float z = -1f;

		FirstLineInfo(textBg.gameObject, fisrt_y, x_left, x_right, z);
		MidLineInfo(textBg.gameObject, fisrt_y - y_off, x_left, x_right, z);
        BottomLineInfo(textBg.gameObject, fisrt_y - y_off * 2, x_left + 20, x_right - 20, z);
	}

	/// <summary>
	/// Builds the energy label, a short left-anchored bar background and a yellow fill; bgWidth is
	/// half the sprite width converted to local units, so the fill and the value text sit at the
	/// centre of the background.
	/// </summary>
	void EneryBar(GameObject parent,float x,float y, float z)
	{
		GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(-50, 8.7045f, z), "TiLiObj");
		float ti_x = -1.72f;
        float right = 0f;
		if (GameConfig.Language == LanguageType.EN)
        {
			ti_x = 0.8535156f;
            right = 2.350708f;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            ti_x = 0.07f;
        }
		DJText tiText = ComUICtrl.CreateTextDJ(obj, new Vector3(ti_x, 0), "TiLiBar", MLString.STAGE_XINGDONGLI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left,100,0);

        Goblin bgBar = Goblin.CreateSimple(obj.transform, new Vector3(right, 0), MainPath + "bar_short", null, GBE_Anchor.MiddleLeft);
        float bgWidth = (bgBar.SizeRect.width * 0.5f) / UIManager.ScreenPos2LocalPos;

        ImageProgressBar bar = ComUICtrl.CreatUIProgressBarBtn(bgBar.gameObject, new Vector3(bgWidth, 0, -2), MainPath + "bar_yellow", 50, ProgressBarType.red);
        energyChanged = bgBar.gameObject.AddComponent<ProChanged>();
        // The fill is first set up over 0 to 1, and SetEnergyInfo(true) below then snaps it
        // straight to the current ratio.
        energyChanged.Init(bar, 0f, 1f, 1f);
        energyText = ComUICtrl.CreateTextDJ(bgBar.gameObject, new Vector3(bgWidth, 5.701517f), "TiLiValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,100,0);

        SetEnergyInfo(true);
    }
    
    /// <summary>
    /// With isInit the ratio is applied at once to this item only; otherwise every item in the
    /// scroll list gets it as a new end value. Example: 30 of 60 energy gives 0.5 and the text
    /// 30/60.
    /// </summary>
    public void SetEnergyInfo( bool isInit = false )
    {
        float percent = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        if (isInit)
        {
            energyChanged.Init(percent, percent, 1f);
            energyText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
        }
        else
        {            
            UIScrollList allItems = GetScrollList();
            for (int i = 0; i < allItems.Count; i++)
            {
                StageListItemBase item = (StageListItemBase)allItems.GetItem(i);
                item.SetEnergyInfo(percent);
            }
        } 
    }

    /// <summary>
    /// 传percent就只做percent改变，不改变其他
    /// </summary>
    /// <param name="percent"></param>
    void SetEnergyInfo(float percent)
    {
        // Only the end ratio is set here, unlike Init, which sets the start ratio as well.
        energyChanged.PerEnd = percent;
        energyText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
    }

    /// <summary>
    /// Mirrors EneryBar on the right: the background is right-anchored, so the fill and the value
    /// text are placed at minus half its width.
    /// </summary>
    void ExpBar(GameObject parent, float x, float y, float z)
	{
        GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(62, 8.7045f, z), "ExpObj");
        Goblin bgBar = Goblin.CreateSimple(obj.transform, new Vector3(0, 0), MainPath + "bar_short", null, GBE_Anchor.MiddleRight);

        float bgWidth = (bgBar.SizeRect.width * 0.5f) / UIManager.ScreenPos2LocalPos;
        ImageProgressBar bar = ComUICtrl.CreatUIProgressBarBtn(bgBar.gameObject, new Vector3(-bgWidth, 0, -2), MainPath + "bar_blue", 50, ProgressBarType.red);
        expChanged = bgBar.gameObject.AddComponent<ProChanged>();
        expChanged.Init(bar, 0f, 1f, 1f);
        expText = ComUICtrl.CreateTextDJ(bgBar.gameObject, new Vector3(-bgWidth, 5.701517f), "ExpValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);
        
		string txt = MLString.JING_YAN;
		float txtX = -49.5f;
		// Stage IDs above 900 use the WuHunExp label and the PeakUseExp value instead of the
		// player's level experience.
		if(stageInfo.ID > 900)
		{
			txt = MLString.WuHunExp;
			txtX = -47.94f;
		}
		
		ComUICtrl.CreateTextDJ(obj, new Vector3(txtX, 0), "ExpBar", txt, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left, 100, 0);

        SetExpInfo(true);
	}

    private void SetExpInfo(bool isInit = false)
    {
        float percent;
        // Above 900 the ratio is PeakUseExp over the fixed cap written in these lines; otherwise
        // it is Exp over MaxExp, so 250 of 1000 gives 0.25.
        if (stageInfo.ID > 900)
		{
			percent = GameDataMng.UserInfo.PeakUseExp / 3375660f;
		}else
		{
			percent = (float)GameDataMng.UserInfo.Exp / (float)MaxExp;
		}
		
        if (isInit)
        {
            // OnEnable can call this before Start2 has built the bar; returning here leaves the
            // first fill to the SetExpInfo(true) call at the end of ExpBar.
            if (expChanged == null)
            {
                return;  
            }

            expChanged.Init(percent, percent, 1f);
            
			if(stageInfo.ID > 900)
            {
                expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.PeakUseExp, 3375660);                
            }
			else
			{
                expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Exp, MaxExp);
            }
        }
        else
        {       
            UIScrollList allItems = GetScrollList();
            // A missing scroll list ends the refresh without changing any bar.
            if(allItems == null)
            {
                return;
            }
            for (int i = 0; i < allItems.Count; i++)
            {
                StageListItemBase item = (StageListItemBase)allItems.GetItem(i);
                item.SetExpInfo(percent);
            }
        }
    }

    /// <summary>
    /// 传percent就只做percent改变，不改变其他
    /// </summary>
    /// <param name="percent"></param>
    void SetExpInfo(float percent)
    {
        expChanged.PerEnd = percent;

        if (stageInfo.ID > 900)
        {
            expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.PeakUseExp, 3375660);
        }
        else
        {
		    expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Exp, MaxExp);
        }
    }

    /// <summary>
    /// Bottom row: energy cost in red on the left, experience reward in the middle and gold reward
    /// right-anchored at x_Right, each text placed past its icon with a gap of textW.
    /// </summary>
    void ConsumeAndIncome(GameObject parent, float y,float x_Left,float x_Right,float z)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(0, -8.8358f, z), "CAIObj");

        float textW = 2f;
        Goblin icoTili = Goblin.CreateSimple(obj.transform, new Vector3(x_Left, y - 0.433565f), "MainPageInfo/top_ico_ti", null, GBE_Anchor.MiddleLeft);

        ComUICtrl.CreatText(obj, new Vector3(x_Left + icoTili.SizeRect.width / UIManager.ScreenPos2LocalPos + textW, y), "tiLiValue",
             "-" + stageInfo.ActionPoint, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        float expPosX = -13.215f;
        float expPosY = y - 0.84f;
		string expImg = MainPath + "exp";
		if(stageInfo.ID > 900)
		{
			expImg = MainPath + "wexp";
			expPosY = y;
		}
        Goblin exp = Goblin.CreateSimple(obj.transform, new Vector3(expPosX, expPosY), expImg, null, GBE_Anchor.MiddleCenter);
        // The X2 suffix appears when the matching double flag from setStageInfo is set.
        ComUICtrl.CreatText(obj,
            new Vector3(expPosX + exp.SizeRect.width / UIManager.ScreenPos2LocalPos/2 + textW, y), "expValue", MLString.COMMON_GREEN + "+" + stageInfo.Empirical + MLString.TIAOZHAN_YELLOW+ (expDouble ? " X2" : string.Empty),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        
		string goldStrValue = ComUICtrl.ColorTransform(255, 217, 40) + "+";
		// A range shows as min~max, so 100 and 150 give +100~150; equal values show a single
		// number.
		if(stageInfo.GoldMin != stageInfo.GoldMax)
		{
			goldStrValue += string.Format("{0}~{1}",stageInfo.GoldMin,stageInfo.GoldMax);
		} else
		{
			goldStrValue += stageInfo.GoldMin;
		}
		
        SpriteText gold = ComUICtrl.CreatText(obj, new Vector3(x_Right, y), "GoldValue",
			goldStrValue +MLString.TIAOZHAN_YELLOW + (goldDouble ? " X2" : string.Empty), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);

        // The gold text is right-anchored, so its boundary width moves the coin icon to its left.
        Goblin.CreateSimple(obj.transform, new Vector3(x_Right - gold.boundary.x - textW, y - 0.54693f), MainPath + "money", null, GBE_Anchor.MiddleRight);
    }

    /// <summary>
    /// Must run before Start2, because the rows read stageInfo, the double flags and crossingInfo.
    /// </summary>
    public void setStageInfo(OneStageInfo stageInfo,ChuangGuanPage chuangGuanPage,bool goldDouble, bool expDouble, System.Action<bool> enableAct = null)
    {
        this.stageInfo = stageInfo;
		bigMapID = stageInfo.BigMapID;
		// Folds MapID into 1..5 for positive IDs: MapID 7 gives (6 % 5) + 1 = 2, and MapID 5 gives
		// 5.
		midMapID = (stageInfo.MapID - 1) % 5 + 1;
        stageID = stageInfo.ID;
        this.chuangGuanPage = chuangGuanPage;
        this.goldDouble = goldDouble;
        this.expDouble = expDouble;

        // crossingInfo stays null when the player has no record for this stage.
        GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID,out crossingInfo);

        MyDebug.Log("Stage ID: " + stageInfo.ID);
        
        SetEnableAct(enableAct);
    }

    /// <summary>
    /// Refreshes energy and experience across the whole list, then applies enableChuang to the go
    /// button, to list scrolling and to every enable listener.
    /// </summary>
    public virtual void UpdateData(bool enableChuang)
    {
        int per = crossingInfo.Complete;
        if (per == 100 && crossingInfo.BossDefeated == 0)
        {
            per = 99;
        }

        SetEnergyInfo();
        SetExpInfo();

        if (goBtn.controlIsEnabled = enableChuang)
        {
            goBtn.controlIsEnabled = true;			
        }
        else
        {
            goBtn.controlIsEnabled = false;
        }
		
		GetScrollList().touchScroll = enableChuang;
        if (enableAct != null)
        {
            enableAct(enableChuang);
        }
    }

    public OneStageInfo getStageInfo()
    {
        return stageInfo;
    }
	
	protected abstract void MidLineInfo(GameObject parent,float y,float x_Left,float x_Right,float z);
	/// <summary>
	/// Default first row: energy bar on the left and experience bar on the right, both built on
	/// textBg.
	/// </summary>
	protected virtual void FirstLineInfo(GameObject parent,float y,float x_Left,float x_Right,float z)
	{
        EneryBar(textBg.gameObject, x_Left, y, z);
        ExpBar(textBg.gameObject, x_Right, y, z);
    }
	
	protected virtual void BottomLineInfo(GameObject parent,float y,float x_Left,float x_Right,float z)
	{
        ConsumeAndIncome(textBg.gameObject, y ,x_Left,x_Right,z);
    }

    /// <summary>
    /// Reloads MaxExp from the table entry for the player's current level each time the item is
    /// enabled, before the experience bar is refreshed.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
        MaxExp = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        SetExpInfo(true);
    }

    private enum FindCardType
    {
        NO_FIND,
        CARD,
        TREASSUE
    }
}
