/*
 * Scrolls a looping marquee of messages line by line in a UIScrollList. Start pools hidden
 * SpriteTexts whose DisplayString is split into lines. At the end of the scroll, ResetTextList
 * refills them from GetNextMes. ChangListItem then writes every line into MarqueeItem rows and
 * scrolls back to the top. Update advances one row per ShowRate interval.
 */
using UnityEngine;
using System.Collections.Generic;
internal abstract class MarqueeEffect<T> : MonoBehaviour where T : MarqueeItem
{
    protected virtual int MesShowLineNum { get { return 2; } }				//滚动框显示的行数
    private int _curMessageIndex;	//用于循环显示
    private int _curItemIndex;		//该数字代表最上面那条首部对应的Item	比如 假如有30行  要显示前3行 则当前该值应该设置为 3 
    private int _maxLength;		//所有行的长度之和

    public bool AutoScrolling = true;

    private List<SpriteText> _textList = new List<SpriteText>();
    private UIScrollList _textScroll;
    protected virtual int CurMessageIndex
    {
        get { return _curMessageIndex; }
        set { _curMessageIndex = value; }
    }
    
    /// <summary>
    /// With the default two shown lines this is 3, so Start pools 4 SpriteTexts and each refill
    /// reads 4 messages.
    /// </summary>
    private int MesShowNum { get { return MesShowLineNum * 2 - 1; } }	//滚动框内实际顶部和底部都会显示有一行的不完整内容 故需要两个额外的SpriteText处理用来显示滚屏数据
    protected abstract SpriteText GetTextListItem();	//实际对象...需要UI显示用
    protected abstract string GetNextMes(int index);	//获取下一个文本...由于是循环利用 故来实际赋值时调用该方法比较
    protected abstract UIScrollList GetTextScroll();
    protected virtual void Start()
    {
        for (int i = 0; i < MesShowNum + 1; i++)
        {
            SpriteText textSprite = GetTextListItem();
            textSprite.Hide(true);
            _textList.Add(textSprite);

        }
        _textScroll = GetTextScroll();
        _curItemIndex = MesShowLineNum;
    }

    //外部调用…各种条件在此判断…无条件滚屏
    public virtual void Update()
    {
		// _frame counts Update calls; with ShowRate 40 the first step comes on the 42nd call and
		// later ones every 40 calls.
		if (_frame > ShowRate)
		{
			_frame = 0;
			//已经读完所有文本…循环显示
			if (_curItemIndex >= _maxLength + MesShowLineNum)
			{
				// With AutoScrolling off the marquee halts at the end and rechecks each interval.
				if (!AutoScrolling)
				{
					return;
				}
				_curItemIndex = ChangListItem(ResetTextList());
			}
			_textScroll.ScrollToItem(_curItemIndex, 1);
			_curItemIndex++;
		}
		_frame++;
    }

    //取得所有文本…进行换行处理 后端传是数组 自己需要自己去换行…故需要做个处理
    private List<string[]> ResetTextList()
    {
        List<string[]> lines = new List<string[]>();
        for (int i = 0; i < MesShowNum + 1; i++)
        {
            _textList[i].Text = GetNextMes(i);
            lines.Add(_textList[i].DisplayString.Split('\n'));
        }
        CurMessageIndex++;
        return lines;
    }
	private int _frame;
	protected virtual int ShowRate { get { return 40; } }
    private int ChangListItem(List<string[]> lines)
    {
        int index = 0;
        _maxLength = 0;
        for (int ii = 0; ii < lines.Count; ii++)
        {
            for (int i = 0; i < lines[ii].Length; i++)
            {
                if (index >= _textScroll.Count)
                {
                    _textScroll.AddItem(ComUICtrl.CreateComponent<T>(null, Vector3.zero));
                }
                T t = _textScroll.GetItem(index) as T;
                if (t != null)
                {
                    t.TextMsg = ProcessStr(lines[ii][i]);
                }
                index++;
            }
            // Only the first message's line count sets how far the scroll runs before the next
            // refill.
            if (ii == 0)
            {
                _maxLength += lines[ii].Length;
            }
        }
        _textScroll.ScrollListTo(0);
        return MesShowLineNum;
    }

    //处理字符串…可用于需要变色的操作
    protected virtual string ProcessStr(string str)
    {
        return str;
    }

}

internal abstract class MarqueeItem : UIListItemContainer
{
    public string TextMsg
    {
        set { textSprite.Text = value; }
        get { return textSprite.Text; }
    }
    private SpriteText textSprite;

    public abstract SpriteText GetText(GameObject parent);
    public override void aAwake()
    {
        base.aAwake();
        // TextMsg reads and writes this sprite, so it works only after aAwake has built it.
        textSprite = GetText(gameObject);
    }

}
