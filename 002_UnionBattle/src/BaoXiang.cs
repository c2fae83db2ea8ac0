/*
 * Drives two pieces of reward UI. UIScrollEffectList staggers a move effect across its items that
 * implement IUIListEffectItem, and turns touch scrolling off until CheckStop sees them all
 * stopped. It can also record which items lie in the vertical viewable window. BaoXiang shows
 * rewards from a bagReward one at a time: a SetData method must fill _br before Start, Start
 * queues the entries and shows the first, and each press of the blink button calls DoBlink for the
 * next. Once everything is shown, cards and equipment go to a lazily created GainCardPage, the end
 * action is passed on or run, and the panel destroys itself.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIScrollEffectList : UIScrollList {

    public enum MOVE_TYPE {
        None = 0,
        ToLeft,
        ToRight,
        FromLeft,
        FromRight
    }
    /// <summary>
    /// Holds the direction given to the most recent showEffect call.
    /// </summary>
    public MOVE_TYPE MoveType;
    /// <summary>
    /// Filled by resetVisibleItemIndices with the Index of each item found in the visible window,
    /// head first. It is cleared at the start of every call, so an early return leaves it empty.
    /// </summary>
    public List<int> m_visibleEffectItemIndices = new List<int>();

    public void MoveToLeft(float delta, float delay = 0) {
        showEffect(MOVE_TYPE.ToLeft, delta, delay);
    }

    public void MoveToRight(float delta, float delay = 0) {
        showEffect(MOVE_TYPE.ToRight, delta, delay);
    }

    public void MoveFromLeft(float delta, float delay = 0) {
        showEffect(MOVE_TYPE.FromLeft, delta, delay);
    }

    /// <summary>
    /// The only direction with a default step: 0.1 between consecutive items.
    /// </summary>
    public void MoveFromRight(float delta = 0.1f, float delay = 0) {
        showEffect(MOVE_TYPE.FromRight, delta, delay);
    }

    /// <summary>
    /// The counter advances only for items that implement IUIListEffectItem, so other items leave
    /// no gap in the timing. For example, with delta 0.1 and delay 0.5 the first three effect items
    /// start at 0.5, 0.6 and 0.7. Touch scrolling is switched off when at least one item was
    /// animated and left on when none were.
    /// </summary>
    private void showEffect(MOVE_TYPE moveType, float delta, float delay = 0) {
        MoveType = moveType;
        int index = 0;
        for (int i = 0; i < Count; i++) {
            IUIListEffectItem effectItem = GetItem(i) as IUIListEffectItem;
            if (effectItem != null) {
                switch (moveType) {
                    case MOVE_TYPE.FromLeft:
                        effectItem.MoveFromLeft(index * delta + delay);
                        break;
                    case MOVE_TYPE.ToLeft:
                        effectItem.MoveToLeft(index * delta + delay);
                        break;
                    case MOVE_TYPE.FromRight:
                        effectItem.MoveFromRight(index * delta + delay);
                        break;
                    case MOVE_TYPE.ToRight:
                        effectItem.MoveToRight(index * delta + delay);
                        break;
                }
                index++;
            }
        }

        touchScroll = index == 0;
    }

    /// <summary>
    /// Returns false while any effect item still reports it has not stopped. Once all have stopped,
    /// it re-enables touch scrolling and returns true through the assignment.
    /// </summary>
    public bool CheckStop() {
        for (int i = 0; i < Count; i++) {
            IUIListEffectItem effectItem = GetItem(i) as IUIListEffectItem;
            if (effectItem != null && !effectItem.IsStop) {
                return false;
            }
        }

        return touchScroll = true;
    }

    /// <summary>
    /// Only vertical lists are handled: a horizontal orientation, a missing mover, an empty list,
    /// unclipped contents or an inactive object all return with the index list empty.
    /// </summary>
    public virtual void resetVisibleItemIndices() {
        m_visibleEffectItemIndices.Clear();
        if (mover == null || items.Count < 1 || !clipContents || !gameObject.activeSelf) { return; }

        IUIListObject visibleHead = null;
        IUIListObject visibleTail = null;

        if (orientation == ORIENTATION.HORIZONTAL) {
            return;
        }

        float tmpObjVal = mover.transform.localPosition.y;
        float curItemPos;
        // The mover's local y is subtracted to move the window into item coordinates. With a
        // viewable height of 200 and mover y 50, the upper limit is 100 - 50 = 50 and the lower
        // limit is -100 - 50 = -150.
        float visibleUpperLimit = viewableAreaActual.y * 0.5f - tmpObjVal;
        float visibleLowerLimit = viewableAreaActual.y * -0.5f - tmpObjVal;

        // The search starts from the item matching the scroll fraction. With 10 items and
        // scrollPos 0.5, it starts at (int)(9 * 0.5) = 4.
        int i = (int)((items.Count - 1) * Mathf.Clamp01(scrollPos));

        // check if the current item is in the visible range
        if (direction == DIRECTION.TOP_TO_BOTTOM) {
            curItemPos = items[i].localPosition.y;
            // Top to bottom: if this item's bottom edge already reaches below the window top, walk
            // backwards to the last item still wholly above it; the head is the one after that, or
            // items[0] if the walk runs off the start. Otherwise walk forwards to the first item
            // reaching below the top; if none does, the head stays null.
            bool hideCurrentItem = items[i].BottomRightEdge.y + curItemPos <= visibleUpperLimit;
            if (hideCurrentItem) {
                i--;
                for (; i > -1; i--) {
                    curItemPos = items[i].localPosition.y;
                    if (items[i].BottomRightEdge.y + curItemPos > visibleUpperLimit) {
                        break;
                    }
                }
                visibleHead = items[i + 1];
            } else {
                for (; i < items.Count; i++) {
                    curItemPos = items[i].localPosition.y;
                    if (items[i].BottomRightEdge.y + curItemPos <= visibleUpperLimit) {
                        visibleHead = items[i];
                        break;
                    }
                }                
            }

            if (visibleHead != null) {
                tempVisItems.Add(visibleHead);

                if (!visibleHead.gameObject.activeSelf) {
                    visibleHead.gameObject.SetActive(true);
                }
                visibleHead.Hide(false);
                // The head can straddle the window edge, so it is clipped against the client
                // rectangle.
                visibleHead.ClippingRect = clientClippingRect;

                curItemPos = visibleHead.localPosition.y;
                // Items after the head are shown until the first one whose bottom edge reaches the
                // lower limit. That last item is clipped like the head, and those in between lie
                // wholly inside and are marked unclipped.
                if (visibleHead.BottomRightEdge.y + curItemPos > visibleLowerLimit) {
                    for (i = visibleHead.Index + 1; i < items.Count; i++) {
                        curItemPos = items[i].localPosition.y;
                        if (items[i].BottomRightEdge.y + curItemPos <= visibleLowerLimit) {
                            if (!items[i].gameObject.activeSelf) {
                                items[i].gameObject.SetActive(true);
                            }
                            items[i].Hide(false);
                            items[i].ClippingRect = clientClippingRect;

                            tempVisItems.Add(items[i]);
                            break;
                        } else {
                            if (!items[i].gameObject.activeSelf) {
                                items[i].gameObject.SetActive(true);
                            }
                            items[i].Hide(false);
                            items[i].Clipped = false;

                            tempVisItems.Add(items[i]);
                        }
                    }
                }
            }
        } else {
            // Bottom to top mirrors the branch above, testing top edges against the lower limit to
            // find the head and against the upper limit to find the last item.
            curItemPos = items[i].localPosition.y;
            bool hideCurrentItem = items[i].TopLeftEdge.y + curItemPos >= visibleLowerLimit;
            if (hideCurrentItem) {
                i--;
                for (; i > -1; i--) {
                    curItemPos = items[i].localPosition.y;
                    if (items[i].TopLeftEdge.y + curItemPos < visibleLowerLimit) {
                        break;
                    }
                }
                visibleHead = items[i + 1];                   
            }
            else {
                for (; i < items.Count; i++) {
                    curItemPos = items[i].localPosition.y;
                    if (items[i].TopLeftEdge.y + curItemPos >= visibleLowerLimit) {
                        visibleHead = items[i];
                        break;
                    }
                }
            }

            if (visibleHead != null) {
                tempVisItems.Add(visibleHead);

                if (!visibleHead.gameObject.activeSelf) {
                    visibleHead.gameObject.SetActive(true);
                }
                visibleHead.Hide(false);
                visibleHead.ClippingRect = clientClippingRect;

                curItemPos = visibleHead.localPosition.y;
                if (visibleHead.TopLeftEdge.y + curItemPos < visibleUpperLimit) {
                    for (i = visibleHead.Index + 1; i < items.Count; i++) {
                        curItemPos = items[i].localPosition.y;
                        if (items[i].TopLeftEdge.y + curItemPos >= visibleUpperLimit) {
                            if (!items[i].gameObject.activeSelf) {
                                items[i].gameObject.SetActive(true);
                            }
                            items[i].Hide(false);
                            items[i].ClippingRect = clientClippingRect;

                            tempVisItems.Add(items[i]);
                            break;
                        } else {
                            if (!items[i].gameObject.activeSelf) {
                                items[i].gameObject.SetActive(true);
                            }
                            items[i].Hide(false);
                            items[i].Clipped = false;

                            tempVisItems.Add(items[i]);
                        }
                    }
                }
            }
        }

        // No head means nothing is visible; the shared temporary list is emptied and the index
        // list stays empty.
        if (visibleHead == null) {
            tempVisItems.Clear();
            return;
        }

        visibleTail = tempVisItems[tempVisItems.Count - 1];

        // Indices are copied in head-to-tail order, and tempVisItems is emptied afterwards so it
        // holds nothing between calls.
        for (int j = 0; j < tempVisItems.Count; j++) {
            m_visibleEffectItemIndices.Add(tempVisItems[j].Index);
        }

        tempVisItems.Clear();
    }
}

/// <summary>
/// One reward entry to display. Type picks how CreatNeiRongShow renders the texture, and Count is
/// preformatted text that may be empty.
/// </summary>
public class RenWuBaoXiangNeiRong {
    public string TexturePath { set; get; }
     public string Name { set; get; }
     public string Count { set; get; }
     public baoXiaoNeiRongType Type { set; get; }
}

public class BaoXiang: MyPanelBase {
    
    private AsyncTextureSprite _texture;
    private SpriteText _countText;
    private bagReward _br;
     /// <summary>
     /// Writes the same field as the action argument of every SetData method, so whichever is
     /// assigned last wins.
     /// </summary>
     public Action EndAction {set{_action=value;}}
    private List<RenWuBaoXiangNeiRong> _baoXiangNeiRongList=new List<RenWuBaoXiangNeiRong>();
    private GameObject _showPrentObj;
    private Action _action;
    private bool _checkCardNum=false;
    /// <summary>
    /// Setting this turns on the card-capacity check in AddCards, and the value is added to the
    /// number of newly added cards.
    /// </summary>
    public int CardNumLast {set{
        _checkCardNum=true;
            _cardNumLast=value;
    }}
    private int _cardNumLast;
    /// <summary>
    /// Passed on to GainCardPage together with the shard rewards.
    /// </summary>
    public Dictionary<int,int> HuFuDel;
    /// <summary>
    /// Passed on to GainCardPage together with the equipment scrap rewards.
    /// </summary>
    public Dictionary<int,int> EquipScDel;
    
    /// <summary>
    /// Label and vertical offset for the blink button. SetText only takes effect if called before
    /// Start reads them.
    /// </summary>
    private float _textY=-55f;
    private string _text =  MLString.DIAN_JI_LING_QU;
    public void SetText(string text,float textY){
        _text=text;
        _textY=textY;
    }
    /// <summary>
    /// AddItems must fill the queue before the first DoBlink shows its head entry, and the button
    /// then calls DoBlink on every press.
    /// </summary>
    public override void Start() {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject,new Vector3(0,0,5),0.5f);
        
        
        AddItems();
        DoBlink();
        ImageButton imageButton =   ComUICtrl.CreateBlinkBase(this.gameObject, DoBlink, 0, 1f, _text, new Vector3(1f,1f,1),-100,_textY);

        if(GuidePage.isGuiding)
        {
            // Moves the button to z -500 while a guide is running.
            imageButton.transform.localPosition = new Vector3(0,0,-500);
        }
        
    }
    /// <summary>
    /// The previous entry's holder is destroyed first so only one entry is on screen. The glow
    /// under it rotates in an endless linear loop.
    /// </summary>
    private void CreatNeiRongShow(RenWuBaoXiangNeiRong neiRong)
    {
        if(_showPrentObj!=null)
        {
            UnityEngine.Object.Destroy(_showPrentObj);
        }
        
        SEManager.playSE("huode");
        _showPrentObj = new GameObject("showPrentObj");
        _showPrentObj.transform.parent = this.transform;
        _showPrentObj.transform.localPosition = new Vector3(0,0,0);
        Goblin guang = Goblin.CreateSimple(_showPrentObj.transform, new Vector3(0,2.25f,-17f), "GainCardInfo/guang");
        guang.transform.localScale = Vector3.one*3.6f;
        guang.transform.localRotation = new Quaternion(30,0,0,0);

        iTween.PunchScale(guang.gameObject,new Vector3(10,10,0),3.0f);
        
        iTween.RotateAdd(guang.gameObject, iTween.Hash( "z",360,"time",3,"easeType",iTween.EaseType.linear, "loopType",iTween.LoopType.loop));
         
        // This tip background is parented to the panel itself, not to the holder, so it is not
        // removed when the holder is destroyed.
        Goblin.Create(this.transform,"Msg/bg_tip", new Vector3(0, -20, -18),gbd_Msg.bg_tip);
        // TongQian entries are drawn in a framed Goblin, with the entry texture in cell 0 and the
        // frame texture in cells 1 to 5. Other types use an async texture sprite. Both start at
        // scale 0.2 and grow to 1.7 over 1.5 seconds.
        if(neiRong.Type==baoXiaoNeiRongType.TongQian)
        {
             
            Goblin bg = Goblin.Create(_showPrentObj.transform, neiRong.TexturePath, new Vector3(0, 6, -25), gbd_comm.lv_kuang_0_pur);
            bg.transform.localScale = Vector3.one*0.2f;
            bg.SetCellTexture(neiRong.TexturePath, 0, 0);
            string TexturePath = "comm/kuang_4";
            bg.SetCellTexture(TexturePath, 1, 0);
            bg.SetCellTexture(TexturePath, 2, 0);
            bg.SetCellTexture(TexturePath, 3, 0);
            bg.SetCellTexture(TexturePath, 4, 0);
            bg.SetCellTexture(TexturePath, 5, 0);
            iTween.ScaleTo(bg.gameObject,new Vector3(1.7f,1.7f,1f),1.5f);
            
        }else
        {            
            AsyncTextureSprite texture2Part = ComUICtrl.CreateAsyncTextureSprite(_showPrentObj, new Vector3(0,6,-25),neiRong.TexturePath);
            texture2Part.transform.localScale = Vector3.one*0.2f;
            iTween.ScaleTo(texture2Part.gameObject,new Vector3(1.7f,1.7f,1f),1.5f);
        }
        // Name and count are joined by two spaces, e.g. an item granted 3 times reads "Name  x3".
        ComUICtrl.CreatText(_showPrentObj, new Vector3(0, -20, -25), "name", neiRong.Name + "  " + neiRong.Count, Color.white);
    }
    //下一个物品
    public void DoBlink() {
        if (_baoXiangNeiRongList.Count>0)
        {
            CreatNeiRongShow(_baoXiangNeiRongList[0]);
            _baoXiangNeiRongList.Remove(_baoXiangNeiRongList[0]);
        } 
        else  if (_br.GongXian>0) {
            ShowGongXian();
            _br.GongXian = 0;
        } 
        else if (_br.Bomb>0)
        { 
            ShowBomb();
            _br.Bomb = 0;
        }
        else if (_br.ZiZhong>0)
        { 
            ShowZiZhong();
            _br.ZiZhong = 0;
        }  
        else
        {
            AddCards();
            // _gainCardPage exists only if AddCards reached the GainCardPage property, i.e. at
            // least one card, shard, equipment or scrap collection had entries.
            if(_gainCardPage!=null)
            {
                _gainCardPage.ReturnAct = _action;
            }
            else if (_action!=null)
            {
                _action();
            }
            DestroySelf();
        }
    }
    private GainCardPage _gainCardPage;
    /// <summary>
    /// Created on first access through PagesRoot, so the page appears only when there is something
    /// to add to it.
    /// </summary>
    private GainCardPage GainCardPage {
        get {
            if (_gainCardPage == null) {
                _gainCardPage = PagesRoot.CreatePage<GainCardPage>();
            }
            return _gainCardPage;
        }
    }
    /// <summary>
    /// Queue order: gold, items, YuanBao, VIP, BossExploit. Item textures and names come from
    /// GameDataMng.GameInfo.Item by key, and the count is "x" plus the value, e.g. a value of 3
    /// gives "x3".
    /// </summary>
    private void AddItems()
    {
        if (_br.Gold > 0) {
            _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
            {
                    TexturePath = "DaoJu/YinLiang",
                    Name = MLString.TONG_QIAN,
                    Count = _br.Gold.ToString(),
                    Type = baoXiaoNeiRongType.TongQian
            });  
        }
        if (_br.Item != null) {
            foreach(var item in _br.Item ) {
            _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
            {
                    TexturePath = "DaoJu/"+GameDataMng.GameInfo.Item[item.Key].Image,
                    Name = GameDataMng.GameInfo.Item[item.Key].Name,
                    Count = "x"+item.Value,
                    Type = baoXiaoNeiRongType.DaoJu
            });
            }
        }
        if (_br.YuanBao > 0) {
            _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/YuanBao",
                    Name = MLString.YUAN_BAO,
                    Count = _br.YuanBao.ToString(),
                    Type = baoXiaoNeiRongType.YuanBao
            });
        }
        if (_br.Vip > 0) {
            _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/vipcard_"+_br.Vip,
                    Name = string.Format(MLString.VIP_TiYanKa,_br.Vip),
                    Count =string.Empty,
                    Type = baoXiaoNeiRongType.VIP
            });
        }

        if (_br.BossExploit > 0) {
            _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
            {
                TexturePath = "TiaoZhan/zhangong",
                Name = MLString.JI_FEN,
                Count = _br.BossExploit.ToString(),
                Type = baoXiaoNeiRongType.ZhanGong
            });
        }
    }
    /// <summary>
    /// Each collection is forwarded only when non-null and non-empty.
    /// </summary>
    private void AddCards() {
        if (_br.CShred != null && _br.CShred.Count > 0) {
            GainCardPage.AddHuFuDic(_br.CShred);
            GainCardPage.HuFuDel=HuFuDel;
            }
        if (_br.Card != null && _br.Card.Count > 0) {
            // With CardNumLast set to 95, 10 new cards and a maximum of 100, 95 + 10 = 105 exceeds
            // 100. A pop tip is then appended to the end action, and because DoBlink hands _action
            // over after AddCards, the tip is included.
            if (_cardNumLast + GainCardPage.AddOrgCardDic(_br.Card) > GameDataMng.UserInfo.MaxCardNum)
            {
                if ( _checkCardNum)
                _action+=()=>{ComUICtrl.CreatePopTip(MLString.CARDGROUP_MAX);};
            }
        }
        if (_br.Equip != null && _br.Equip.Count > 0) {
            GainCardPage.AddOrgEquipDic(_br.Equip);
        }
        if (_br.EquipScrap != null && _br.EquipScrap.Count > 0) {
            GainCardPage.AddSuiPianDic(_br.EquipScrap);
            GainCardPage.equipScDel=EquipScDel;
        }
    }
    /// <summary>
    /// Each of these three methods queues a single entry and displays it at once through DoBlink.
    /// </summary>
    private void ShowGongXian()
    {
        _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong()
        {
                    TexturePath = "DaoJu/gongxian",
                    Name = MLString.Union_GongXian,
                    Count = _br.GongXian.ToString(),
                    Type = baoXiaoNeiRongType.GongXian
        } );
        DoBlink();
    }
    private void ShowBomb()
    {
         _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong()
        {
                    TexturePath = "DaoJu/bomb",
                    Name = MLString.UnionBattle_Bomb,
                    Count = _br.Bomb.ToString(), 
                    Type = baoXiaoNeiRongType.Bomb
        });
        DoBlink();
    }
    private void ShowZiZhong()
    {
         _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong()
        {
                    TexturePath = "Union/Mission/jiangli_3",
                    Name = MLString.UnionTransport_ZiZhong,
                    Count = _br.ZiZhong.ToString(), 
                    Type = baoXiaoNeiRongType.Bomb
        });
        DoBlink();
    }


    #region Send SetData

    /// <summary>
    /// Every SetData method except SetData creates _br only when missing, so several can be
    /// combined (e.g. SetDataGold then SetDataItem fills both fields). Each replaces the end
    /// action.
    /// </summary>
    public void SetDataYuanBao(int yuanBao, Action action = null)
    {
        if (_br == null) {
            _br = new bagReward();
        }
        _br.YuanBao = yuanBao;
        _action = action;
    }

    public void SetDataGold(int gold, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Gold = gold;
        _action = action;
    }
    public void SetDataItem(Dictionary<int, int> item, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Item = item;
        _action = action;
    }
    public void SetDataCard(Dictionary<int, int> card, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Card = card;
        _action = action;
    }

    public void SetDataCShred(Dictionary<int, int> cShred, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.CShred = cShred;
        _action = action;
    }

    /// <summary>
    /// Replaces the whole reward, discarding anything set by the other SetData methods, and logs
    /// its text form.
    /// </summary>
    public void SetData(bagReward br, Action action = null)
    {
        MyDebug.Log(bagRewardExt.GetStr(br));
        _br = br;
        _action = action;
    }

    #endregion
}
