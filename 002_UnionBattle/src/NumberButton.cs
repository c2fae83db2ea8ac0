/*
 * Builds the two buttons and the text on the first Init and sends every change through Num, which
 * clamps, redraws and notifies. Init and NumberMax both rerun Num, so the shown value follows new
 * bounds.
 */
using UnityEngine;

/// <summary>
/// A number between NumberMin and NumberMax with a minus button on its left and a plus button on
/// its right. NumBerChangeDelegate runs whenever the number changes.
/// </summary>
public class NumberButton : MyPanelBase
{
    public System.Action NumBerChangeDelegate;
    private int mMin;
    private int mMax;
    private int mNum;
    private SpriteText mText;

    public void Init(int min, int max, int num)
    {
        mMin = min;
        mMax = max;
        // mText also marks the controls as built, so a later Init only resets the bounds and the
        // value. Num must not be set before Init has created mText.
        if (mText == null)
        {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(-25, 0, 0), "CommonBtnUI/bottonjian", () => { Num = mNum - 1; }, string.Empty);
            ComUICtrl.CreateImageButton(gameObject, new Vector3(25, 0, 0), "CommonBtnUI/bottonjia", () => { Num = mNum + 1; }, string.Empty);
            mText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "Num", string.Empty, Color.white, FontSize.None,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
        Num = num;
    }

    public int NumberMax
    {
        get { return mMax; }
        set
        {
            mMax = value;
            Num = mNum;
        }
    }

    public int Num
    {
        get { return mNum; }
        set
        {
            // A max below min collapses the range to min; for example, min 1 and max 0 give 1.
            // With min 0 and max 5, a plus tap at 5 clamps back to 5, and no change fires.
            int num = Mathf.Clamp(value, mMin, Mathf.Max(mMin, mMax));
            bool changed = num != mNum;
            mNum = num;
            mText.Text = mNum.ToString();
            if (changed && NumBerChangeDelegate != null)
            {
                NumBerChangeDelegate();
            }
        }
    }
}
