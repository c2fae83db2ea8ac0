/*
 * Drives one card on the battle field. Start reads the card's catalogue entry and builds the
 * portrait, the CardBattle frame and a hidden formation image; it adds the arms icon when the card
 * has a battle slot. Battle code then calls Beaten and Cure, which resize the HP bar and switch
 * between the gray and normal looks. Status properties such as ShuFu or ChenMo create or remove
 * sprite sheets, and most of these sheets are tracked in skillList so a knocked-out card can clear
 * them. WanQuanHuiBi and YuanHu chain iTween callbacks that create and destroy temporary copies of
 * the card, and Update runs moveUpdate to pulse the scale after CardMove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BattleCard : MyPanelBase
{
    /// <summary>
    /// BattleCardInfo must be set, through setCardInfo or directly, before Start runs, because
    /// Start, Beaten, Cure and the arms lookups all read it.
    /// </summary>
    public BattleCardInfo BattleCardInfo;
    public bool isMyCard;
    /// <summary>
    /// A value of -1 means the card has no slot, and Start then skips the arms icon; the value is
    /// also passed to CardBattle.Init.
    /// </summary>
    public int battleIdx = -1;
    /// <summary>
    /// This frame is built in createCard. The ShuFu, MeiHuo and ChenMo sheets attach to it, and
    /// Beaten and Cure drive its HP bar and gray state through it.
    /// </summary>
    public CardBattle card;
    /// <summary>
    /// Start fixes x, y and width and sets the height to 105 for full HP; Beaten and Cure rescale
    /// only the height.
    /// </summary>
    protected Rect m_hpRect;
    /// <summary>
    /// Holds the last HP shown, clamped to 0..BattleCardInfo.HP by Beaten and Cure.
    /// </summary>
    public int hp;
    /// <summary>
    /// Holds the GameObjects of the active status sheets; Beaten deactivates and destroys them when
    /// HP reaches 0.
    /// </summary>
    protected List<GameObject> skillList = new List<GameObject>();
    protected float hp_scale_x = 11.5f;
    protected float hp_scale_y = 11.5f;
    protected float hp_delta_y = -8.152507f;
    protected Color hpColor = new Color(1f, 0f, 0f, 0.4f);
    /// <summary>
    /// The formation image stays fully transparent while the card is alive and turns white when
    /// Beaten reaches 0 HP.
    /// </summary>
    protected Goblin baizhen;
    /// <summary>
    /// In the portrait Goblin, cell 0 holds the head texture and cell 1 the arms icon.
    /// </summary>
    protected Goblin mCard;
    /// <summary>
    /// Set in createCard to the first original skill of the catalogue entry.
    /// </summary>
    public int skillID;

    private bool isSkilling = false;

    #region 技能相关
    
    /// <summary>
    /// Each int below is the value last set through its property, and each SpriteSheet is the
    /// effect showing it, or null when nothing is shown.
    /// </summary>
    private SpriteSheet ssShuFu;
    private int shufu;     //束缚
    private SpriteSheet ssMeiHuo;
    private int meihuo;     //魅惑
    private SpriteSheet ssQianZhi_1;
    private int qianzhi_1;     //牵制一
    private SpriteSheet ssQianZhi_2;
    private int qianzhi_2;     //牵制二
    private SpriteSheet ssChenMo;
    private int chenmo;    //沉默
    private int doingWanQuanHuiBiTimes;
    private SpriteSheet ssGeDang;
    private int gedang;    //格挡
    /// <summary>
    /// These hold the offset from this card to the target card in YuanHu: the clone moves by it and
    /// this card moves back by its negative.
    /// </summary>
    private float yhMove_x = 0;
    private float yhMove_y = 0;
    /// <summary>
    /// cloneCard is non-null while a YuanHu sequence runs, which blocks a second YuanHu until
    /// finishYuanHu clears it.
    /// </summary>
    private BattleCard cloneCard;
    private SpriteSheet ssShengDun;
    private int shendDun;   //神盾
    private SpriteSheet ssPaoPao;
    private int paopao;    //泡泡
    private SpriteSheet ssBaoFa;

    /// <summary>
    /// A value of -1 means the pulse is stopped; 0..7 is the current step of the eight-step cycle
    /// in moveUpdate.
    /// </summary>
    private int moveCounter = -1;

    public bool IsSkilling
    {
        get { return isSkilling; }
        set { isSkilling = value; }
    }

    /// <summary>
    /// Any nonzero value creates the 9-frame, non-looping sheet once, tilted and widened to 1.1.
    /// Setting 0 while a sheet exists hides it and replaces it with a sheet from
    /// CreateSpriteBackSheet on the same resource; that sheet's completion callback destroys it and
    /// clears the field.
    /// </summary>
    public int ShuFu
    {
        get
        {
            return shufu;
        }
        set
        {
            shufu = value;
            if (shufu == 0)
            {
                if (ssShuFu!=null)
                {
                    ssShuFu.SetColor(Color.clear);
                    ssShuFu = ComUICtrl.CreateSpriteBackSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/shufu/shufu", 9, ()=>
                        {
                            ssShuFu.SetColor(Color.clear);
                            UnityEngine.Object.Destroy(ssShuFu.gameObject);
                            skillList.Remove(ssShuFu.gameObject);
                            ssShuFu = null;
                        });
                    ssShuFu.transform.localScale = new Vector3(1.1f, 1f, 1f);
                    ssShuFu.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
                    ssShuFu.speed = 2;
                }
            }
            else
            {
                // Once the sheet exists, further nonzero values change only the stored count, not
                // what is shown.
                if (ssShuFu == null)
                {
                    //第一个参数是父主体，第二个参数是位置，第三个参数是资源，第四个是图片的数量，第五个是是否可以循环播放，第六个
                     //位图动画播放完毕后的回调
                    ssShuFu = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/shufu/shufu", 9, false, null);
                    ssShuFu.transform.localScale = new Vector3(1.1f, 1f, 1f);
                    ssShuFu.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
                    ssShuFu.speed = 2;
                    skillList.Add(ssShuFu.gameObject);
                }
            }
        } 
    }

    /// <summary>
    /// A nonzero value shows a looping 7-frame sheet at double size on the card, with no X tilt; 0
    /// destroys it and unregisters it.
    /// </summary>
    public int MeiHuo
    {
        get
        {
            return meihuo;
        }
        set
        {
            meihuo = value;
            if (meihuo == 0)
            {
                if (ssMeiHuo !=null)
                {
                    ssMeiHuo.SetColor(Color.clear);
                    UnityEngine.Object.Destroy(ssMeiHuo.gameObject);
                    skillList.Remove(ssMeiHuo.gameObject);
                    ssMeiHuo = null;
                }
            }
            else
            {
                if (ssMeiHuo == null)
                {
                    ssMeiHuo = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(0, 0, -6), "BattlePage/meihuo/meihuo", 7, true, null);
                    ssMeiHuo.transform.localScale = new Vector3(2.0f, 2.0f);
                    ssMeiHuo.speed = 2;
                    skillList.Add(ssMeiHuo.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// A nonzero value plays an 8-frame sheet in front of the card's root at z -35. When the sheet
    /// ends, it slides by (14.5, 6.6) and shrinks to 40% over 0.5 s, and stays as a small marker
    /// until the value returns to 0.
    /// </summary>
    public int QianZhi_1
    {
        get
        {
            return qianzhi_1;
        }
        set
        {
            qianzhi_1 = value;
            if (qianzhi_1 == 0)
            {
                if (ssQianZhi_1 != null)
                {
                    ssQianZhi_1.SetColor(Color.clear);
                    skillList.Remove(ssQianZhi_1.gameObject);
                    UnityEngine.Object.Destroy(ssQianZhi_1.gameObject);
                    ssQianZhi_1 = null;
                }
            }
            else
            {
                if (ssQianZhi_1 == null)
                {
                    ssQianZhi_1 = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/qianzhi_1/qianzhi_1", 8, false, new Action(() =>
                    {
                        iTween.MoveBy(ssQianZhi_1.gameObject, iTween.Hash("x", 14.5, "y", 6.6, "time", .5f));
                        iTween.ScaleBy(ssQianZhi_1.gameObject, iTween.Hash("x", .4f, "y", .4f, "time", .5f));
                    }));
                    skillList.Add(ssQianZhi_1.gameObject);
                    ssQianZhi_1.speed = 3;
                }
            }
        }
    }

    /// <summary>
    /// Works like QianZhi_1 but with 9 frames and a final offset of (14.5, -2), so the two markers
    /// sit one above the other.
    /// </summary>
    public int QianZhi_2
    {
        get
        {
            return qianzhi_2;
        }
        set
        {
            qianzhi_2 = value;
            if(qianzhi_2 == 0)
            {
                if (ssQianZhi_2 != null)
                {
                    ssQianZhi_2.SetColor(Color.clear);
                    UnityEngine.Object.Destroy(ssQianZhi_2.gameObject);
                    skillList.Remove(ssQianZhi_2.gameObject);
                    ssQianZhi_2 = null;
                }
            }
            else
            {
                if (ssQianZhi_2 == null)
                {
                    ssQianZhi_2 = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/qianzhi_2/qianzhi_2", 9, false, new Action(() =>
                    {
                        iTween.MoveBy(ssQianZhi_2.gameObject, iTween.Hash("x", 14.5, "y",-2, "time", .5f));
                        iTween.ScaleBy(ssQianZhi_2.gameObject, iTween.Hash("x", .4f, "y", .4f, "time", .5f));
                    }));
                    ssQianZhi_2.speed = 3;
                    skillList.Add(ssQianZhi_2.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// A nonzero value shows a looping 3-frame sheet on the card at (10, 15, -4) with speed 10; 0
    /// destroys it.
    /// </summary>
    public int ChenMo
    {
        get
        {
            return chenmo;
        }
        set
        {
            chenmo = value;
            if (chenmo == 0)
            {
                if(ssChenMo!=null)
                {
                    ssChenMo.SetColor(Color.clear);
                    UnityEngine.Object.Destroy(ssChenMo.gameObject);
                    skillList.Remove(ssChenMo.gameObject);
                    ssChenMo = null;
                }
            }
            else
            {
                if (ssChenMo == null)
                {
                    ssChenMo = ComUICtrl.CreateSpriteSheet(card.gameObject, new Vector3(10,15, -4), "BattlePage/chenmo/chenmo",3, true,null);
                    ssChenMo.speed = 10;
                    skillList.Add(ssChenMo.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Shifts the card 10 units along x over 0.2 s. iTween calls doingWanQuanHuiBi on each update
    /// of the move and afterWanQuanHuiBi when it ends.
    /// </summary>
    public void WanQuanHuiBi()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", 10, 
            "onupdate", "doingWanQuanHuiBi", 
            "onupdatetarget", gameObject,
            "oncomplete", "afterWanQuanHuiBi",
            "oncompletetarget", gameObject,
            "time", .2f));
    }

    /// <summary>
    /// Each call leaves a copy of the card at its current position and fades the copy out over 0.2
    /// s. finishColor then destroys the copy, so the move leaves a fading trail.
    /// </summary>
    protected void doingWanQuanHuiBi()
    {
        BattleCard bc = newCard(this.transform.localPosition);
        iTween.FadeTo(bc.gameObject, iTween.Hash("alpha", 0f,
            "oncomplete", "finishColor",
            "oncompletetarget", gameObject,
            "oncompleteparams", bc.gameObject,
            "time", .2f));
    }

    /// <summary>
    /// Creates a sibling panel at position a that shares this card's BattleCardInfo. It is virtual
    /// so subclasses can create their own kind of copy.
    /// </summary>
    protected virtual BattleCard newCard(Vector3 a)
    {
        BattleCard res = CreatePanel<BattleCard>(this.transform.parent, a);
        res.setCardInfo(BattleCardInfo);
        return res;
    }

    /// <summary>
    /// This is the oncomplete target for the faded copies; go is the copy passed as
    /// oncompleteparams.
    /// </summary>
    protected void finishColor(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// Undoes the 10-unit shift in 0.1 s, half the time of the outward move.
    /// </summary>
    protected void afterWanQuanHuiBi()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", -10, "time", .1f));

    }

    /// <summary>
    /// Only the value 1 has any effect: it plays a one-shot 4-frame sheet in front of the card that
    /// destroys itself when done. The sheet is not put in skillList, and other values are only
    /// stored.
    /// </summary>
    public int GeDang
    {
        get
        {
            return gedang;
        }
        set
        {
            gedang = value;
            if (gedang == 1)
            {
                if (ssGeDang == null)
                {
                    ssGeDang = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/gedang/gedang", 4, false, new Action(() =>
                    {
                        if (ssGeDang != null)
                        {
                            ssGeDang.SetColor(Color.clear);
                            UnityEngine.Object.Destroy(ssGeDang.gameObject);
                            ssGeDang = null;
                        }
                    }));
                    ssGeDang.speed = 4;
                }
            }
        }
    }

    /// <summary>
    /// A clone stays at this card's spot and tweens to bc, moving forward by z -20, while this card
    /// jumps straight to bc's position. afterYuanHu and finishYuanHu then bring this card back. For
    /// example, this card at (0, 0) and bc at (30, 10) give a yhMove of (30, 10). isHuyou stretches
    /// the clone's trip to 0.5 s and delays the return by 0.5 s.
    /// </summary>
    public void YuanHu(BattleCard bc, bool isHuyou = false)
    {
        // A call made while a previous sequence is still running is ignored.
        if (cloneCard == null)
        {
            cloneCard = newCard(this.transform.localPosition);
            this.transform.localPosition = bc.transform.localPosition;
            yhMove_x = bc.transform.localPosition.x - cloneCard.transform.localPosition.x;
            yhMove_y = bc.transform.localPosition.y - cloneCard.transform.localPosition.y;
            Hashtable param = new Hashtable();
            param.Add("x", yhMove_x);
            param.Add("y", yhMove_y);
            param.Add("obj", cloneCard);
            param.Add("gObj", gameObject);
            param.Add("isHuyou", isHuyou);
            float time = isHuyou ? .5f : 0.2f;
            // The oncomplete target is the clone, so afterYuanHu runs on the clone's component and
            // takes everything it needs from param.
            iTween.MoveBy(cloneCard.gameObject, iTween.Hash("x", yhMove_x, "y", yhMove_y, "z", -20,
                "oncomplete", "afterYuanHu",
                "oncompletetarget", cloneCard.gameObject,
                "oncompleteparams", param,
                "time", time));
            SEManager.playSE("skill_yuanhu");
        }
    }

    protected void afterYuanHu(Hashtable param)
    {
        cloneCard = (BattleCard)param["obj"];
        UnityEngine.Object.Destroy(cloneCard.gameObject);
        yhMove_x = (float)param["x"];
        yhMove_y = (float)param["y"];
        GameObject gObj = (GameObject)param["gObj"];
        bool isHuyou = (bool)param["isHuyou"];

        // Sets this card's z to -20 before the return tween, which then adds 20 back while undoing
        // the x and y offset.
        gObj.transform.localPosition = new Vector3(gObj.transform.localPosition.x,gObj.transform.localPosition.y,-20);
        float delay = isHuyou ? .5f : 0;

        // With a yhMove of (30, 10), the card moves from bc's position by (-30, -10) back to where
        // it started.
        iTween.MoveBy(gObj, iTween.Hash("x", -yhMove_x, "y", -yhMove_y, "z", 20, 
            "delay", delay,
            "oncomplete", "finishYuanHu",
            "oncompletetarget", gObj,
            "oncompleteparams", cloneCard,
            "time", 0.2f));
    }

    /// <summary>
    /// Runs on the original card, gObj, and clears its cloneCard so YuanHu can run again.
    /// </summary>
    protected void finishYuanHu(BattleCard bc)
    {
        bc = null;
        cloneCard = null;
    }

    /// <summary>
    /// Starts the pulse at step 0; Update advances it once per frame through moveUpdate.
    /// </summary>
    public void CardMove()
    {
        moveCounter = 0;
    }

    /// <summary>
    /// Restores unit scale because the pulse may stop in the middle of a cycle.
    /// </summary>
    public void CardStop()
    {
        moveCounter = -1;
        this.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// Scales x and y by 1 + delta over eight steps. Steps 0..3 give 0.975, 0.95, 0.925 and 0.9,
    /// and steps 4..7 give 0.925, 0.95, 0.975 and 1.0.
    /// </summary>
    public void moveUpdate()
    {
        if(moveCounter < 0)
        {
            return;
        }

        // Wraps after step 7 so the cycle repeats.
        if (moveCounter > 7)
        {
            moveCounter = 0;
        }
        float delta = 0.025f;

        if (moveCounter < 4)
        {
            delta *= -moveCounter - 1;
        }
        else
        {
            delta *= (moveCounter - 7);
        }

        float k = 1.0f + delta;
        this.transform.localScale = new Vector3(k, k, 1.0f);
        moveCounter++;
    }
    /// <summary>
    /// A nonzero value shows a looping 8-frame sheet from dun1 in front of the card at z -35 with
    /// speed 3; 0 destroys it.
    /// </summary>
    public int ShengDun
    {
        get
        {
            return shendDun;
        }
        set
        {
            shendDun = value;
            if (shendDun == 0)
            {
                if (ssShengDun!=null)
                {
                    ssShengDun.SetColor(Color.clear);
                    skillList.Remove(ssShengDun.gameObject);
                    UnityEngine.Object.Destroy(ssShengDun.gameObject);
                    ssShengDun = null;
                }
            }
            else
            {
                if (ssShengDun == null)
                {
                    ssShengDun = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/dun1/dun", 8, true, null);
                    skillList.Add(ssShengDun.gameObject);
                    ssShengDun.speed = 3;
                }
            }
        }
    }

    /// <summary>
    /// Same layout and timing as ShengDun, but taken from the dun2 resource.
    /// </summary>
    public int PaoPao
    {
        get
        {
            return paopao;
        }
        set
        {
            paopao = value;
            if (paopao == 0)
            {
                if (ssPaoPao !=null)
                {
                    ssPaoPao.SetColor(Color.clear);
                    UnityEngine.Object.Destroy(ssPaoPao.gameObject);
                    skillList.Remove(ssPaoPao.gameObject);
                    ssPaoPao = null;
                }
            }
            else
            {
                if (ssPaoPao == null)
                {
                    ssPaoPao = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -35), "BattlePage/dun2/dun", 8, true, null);
                    ssPaoPao.speed = 3;
                    skillList.Add(ssPaoPao.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Only invokes callback synchronously, and only when it is non-null.
    /// </summary>
    public void BaoFa(Action callback)
    {
        if (callback != null)
        {
            callback();
        }

    }
    #endregion

    /// <summary>
    /// Reads HP and CID from BattleCardInfo, so it must run after the info is set. A CID missing
    /// from the catalogue still builds a card, using a default CardOrgAttr.
    /// </summary>
    public override void Start()
    {
        base.Start();
        
        hp = BattleCardInfo.HP;
        // The full bar is 105 high; Beaten and Cure scale this height by hp / max HP.
        m_hpRect = new Rect(44, -60f, 6, 105);
        CardOrgAttr info;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(BattleCardInfo.CID, out info))
        {
            createCard(info);
        }
        else
        {
            createCard(new CardOrgAttr());
        }

        // Only a card with a battle slot gets the arms icon.
        if(battleIdx != -1)
        {
            initCardArmIcon();
        }
    }

    /// <summary>
    /// Builds three layers under this transform: the portrait (mCard), the CardBattle frame (card)
    /// and the hidden formation image (baizhen). A non-empty BattleCardInfo.Image that differs from
    /// the catalogue image replaces the portrait texture.
    /// </summary>
    protected virtual void createCard(CardOrgAttr info)
    {
        mCard = Goblin.Create(transform, "card", new Vector3(-1.0f, -10.0f, -1), gbd_comm.BattleCardItem);

        mCard.SetCellTexture("Card/Head/" + info.Image, 0, 0, 0.5f);
        mCard.transform.localScale = new Vector3(0.85f, 0.85f, 1);
        mCard.transform.Rotate(-BattleField.RotationX, 0f, 0f); 

        card = ComUICtrl.CreateComponent<CardBattle>(transform, Vector3.zero);

        OneCardInfo one = GameInfoHelp.getOneCardInfo(info);
        // ComN comes from the battle info, not from the catalogue entry.
        one.ComN = this.BattleCardInfo.ComN;
        bool isMonster = one.OrgCardID >= 10000;
        card.Init(one, isMyCard, battleIdx);
        if (!String.IsNullOrEmpty(this.BattleCardInfo.Image) && one.Image != this.BattleCardInfo.Image)
            mCard.SetCellTexture("Card/Head/" + this.BattleCardInfo.Image, 0, 0, 0.5f);

        skillID = one.OrgSkill1;

        //创建拜阵图片
        baizhen = Goblin.CreateSimple(transform, new Vector3(0, -17.0f, 0), "BattlePage/baizhen", null, GBE_Anchor.LowerCenter);
        baizhen.transform.Rotate(-30f, 0f, 0f);
        // The formation image stays hidden until Beaten brings HP to 0.
        baizhen.SetCellColor(Color.clear, 0, 0);
    }

    protected void addGSkillIcon()
    {
        addSkillIcon(CardSkillIcon.sha_0);
    }

    protected void addFSkillIcon()
    {
        addSkillIcon(CardSkillIcon.hu_0);
    }
    /// <summary>
    /// Counts how many times each icon was added. The count of distinct icons also sets the row of
    /// the next new icon.
    /// </summary>
    private Dictionary<CardSkillIcon?, int> buffList = new Dictionary<CardSkillIcon?, int>();
    private Dictionary<CardSkillIcon?, Goblin> iconImgList = new Dictionary<CardSkillIcon?, Goblin>();
    private Dictionary<Goblin, NumberSprite> iconNumList = new Dictionary<Goblin, NumberSprite>();
    /// <summary>
    /// The first add of an icon creates it on the card one row below the previous icon, with rows 5
    /// units apart: y is 6.43 for the first, 1.43 for the second and -3.57 for the third. Later
    /// adds raise the count and show it as a number next to the icon.
    /// </summary>
    public void addSkillIcon(CardSkillIcon? icon)
    {
        int buffTimes = 0;
        Goblin iconImg;
        if (buffList.TryGetValue(icon, out buffTimes))
        {
            buffTimes++;
            buffList[icon] = buffTimes;
            iconImgList.TryGetValue(icon, out iconImg);
        }
        else
        {
            buffTimes ++;
            buffList.Add(icon, buffTimes);
            float y = 6.433975f - (buffList.Count - 1) * 5;
            iconImg = Goblin.CreateSimple(card.transform, new Vector3(14.18817f, y, -3.0f), "BattlePage/skill_icon/"+icon.ToString(), null, GBE_Anchor.MiddleLeft);
            iconImg.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
            iconImgList.Add(icon, iconImg);
        }

        // A single add shows no number. From the second add on, one LevelNum counter is created
        // for the icon and then updated.
        if (buffTimes > 1)
        {
            NumberSprite num;
            if (!iconNumList.TryGetValue(iconImg, out num))
            {
                num = ComUICtrl.CreateNumSprite(iconImg.gameObject, new Vector3(3, 0, -3),
                    "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
                num.transform.localScale = new Vector3(0.3f, 0.3f,-1);
                iconNumList.Add(iconImg, num);
            }
            num.SetNumber(buffTimes.ToString());
        }
    }
    /// <summary>
    /// Plays the sound effect named after the card's arms image.
    /// </summary>
    public void playFightSE()
    {
        SEManager.playSE(getCardArmsImageName());
    }
    /// <summary>
    /// Uses arms id 1 when CID is not in the catalogue; CardArm must contain whichever id results.
    /// </summary>
    private string getCardArmsImageName()
    {
        int armsId = 1;
        try
        {
            armsId = GameDataMng.GameInfo.CardAllInfo[BattleCardInfo.CID].ArmsID;
        }
        catch (KeyNotFoundException) { }

        return GameDataMng.GameInfo.CardArm[armsId].Image;
    }

    public void setCardInfo(BattleCardInfo cardInfo)
    {
        this.BattleCardInfo = cardInfo;
    }

    /// <summary>
    /// Clamps curHp to 0..max HP and sets the bar height to 105 × hp / max. For example, a max of
    /// 200 and curHp 50 give a height of 26.25. At 0 HP the frame and portrait turn gray, the
    /// formation image shows, and the status sheets are deactivated and destroyed.
    /// </summary>
    public void Beaten(int harm, int curHp)
    {
        hp = curHp;

        if (hp < 0)
            hp = 0;

        if (hp > BattleCardInfo.HP)
            hp = BattleCardInfo.HP;

        // A max HP of 0 gives an empty bar instead of a division by zero.
        float t = BattleCardInfo.HP != 0 ? (float)hp / (float)BattleCardInfo.HP : 0;
        m_hpRect.height = 105 * t;

        card.setHpRect(m_hpRect);

        if (hp == 0)
        {
            MyDebug.Log("set gray");
            card.SetGray();
            baizhen.SetCellColor(Color.white, 0, 0);
            mCard.SetGray();
            
            if (skillList.Count > 0)
                skillList.ForEach((go)=> 
                {
                    if (go != null)
                    {
                        go.SetActive(false);
                        MonoBehaviour.Destroy(go);
                        go = null;
                        skillList.Remove(go);
                    }
                });
        }
    }

    /// <summary>
    /// Uses the same clamp and bar sizing as Beaten. When curHp is above 0, it restores the normal
    /// look on every Goblin under card and on the portrait and hides the formation image; at 0 or
    /// below, the gray look stays.
    /// </summary>
    public void Cure(int cure, int curHp)
    {
        bool isAlive = false;
        hp = curHp;

        if (hp <= 0)
        {
            //死亡状态下，区分HP为-1000时的复活与阵法回血
            isAlive = true;
            hp = 0;
        }

        if (hp > BattleCardInfo.HP)
            hp = BattleCardInfo.HP;

        float t = BattleCardInfo.HP != 0 ? (float)hp / (float)BattleCardInfo.HP : 0;
        m_hpRect.height = 105 * t;

        card.setHpRect(m_hpRect);

        if (!isAlive)
        {
            MyDebug.Log("set common");
            Goblin[] gbs = card.GetComponentsInChildren<Goblin>();

            foreach (Goblin gb in gbs)
            {
                gb.SetCommon();
            }
            
            mCard.SetCommon();
            
            baizhen.SetCellColor(Color.clear, 0, 0);
        }
    }

    /// <summary>
    /// Runs the scale pulse every frame after the base update.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        moveUpdate();
    }

    /// <summary>
    /// Puts the arms icon into cell 1 of the portrait; the Arms property falls back to id 1 for an
    /// unknown CID.
    /// </summary>
    protected void initCardArmIcon()
    {
        CardArmInfo arm = GameDataMng.GameInfo.CardArm[BattleCardInfo.Arms];
        string texName = "comm/ico_" + arm.Image;

        mCard.SetCellTexture(texName, 1, 0, 0.5f);
    }

    /// <summary>
    /// Same slide and shrink as the completion callback of the QianZhi_1 sheet.
    /// </summary>
    private void moveQianZhi1Icon()
    {
        iTween.MoveBy(ssQianZhi_1.gameObject, iTween.Hash("x", 14.5, "y", 6.6, "time", .5f));
        iTween.ScaleBy(ssQianZhi_1.gameObject, iTween.Hash("x", .4f, "y", .4f, "time", .5f));
    }

    /// <summary>
    /// Same slide and shrink as the completion callback of the QianZhi_2 sheet.
    /// </summary>
    private void moveQianZhi2Icon()
    {
        iTween.MoveBy(ssQianZhi_2.gameObject, iTween.Hash("x", 14.5, "y", -2, "time", .5f));
        iTween.ScaleBy(ssQianZhi_2.gameObject, iTween.Hash("x", .4f, "y", .4f, "time", .5f));
    }

    /// <summary>
    /// Same removal as the completion callback of the GeDang sheet.
    /// </summary>
    private void clearGeDang()
    {
        if (ssGeDang != null)
        {
            ssGeDang.SetColor(Color.clear);
            UnityEngine.Object.Destroy(ssGeDang.gameObject);
            ssGeDang = null;
        }
    }

}
