/*
 * Wraps a UITextField with a grey hint text shown while it is empty. Values given to Text,
 * MaxLength and TipText before Start are kept in fields and applied when Start builds the
 * controls; later sets go straight to the controls too.
 */
using UnityEngine;

/// <summary>
/// A one-line text field Width pixels wide that takes at most MaxLength characters and shows
/// TipText, greyed, while it is empty.
/// </summary>
public class SingleLineField : MonoBehaviour
{
    public float Width = 200;
    private int mMaxLength = 1000;
    private string mText = string.Empty;
    private UITextField mField;
    private SpriteText mTip;
    private string mTipText = string.Empty;

    void Start()
    {
        mField = ComUICtrl.CreatUITextField(gameObject, Vector3.zero, Width);
        mField.maxLength = mMaxLength;
        mField.Text = mText;
        // The hint is anchored middle-left at the field's left edge (x = -width/2) and at z -1, in
        // front of the field.
        mTip = ComUICtrl.CreatText(mField.gameObject, new Vector3(-mField.width * 0.5f, 0, -1), "TipText", mTipText,
            Color.gray, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
    }

    public string Text
    {
        // Before Start this is the stored value; afterwards it is the field's live text, which
        // typing may have changed since the last set.
        get { return mField == null ? mText : mField.Text; }
        set
        {
            mText = value;
            if (mField != null)
            {
                mField.Text = value;
            }
        }
    }

    public int MaxLength
    {
        get { return mMaxLength; }
        set
        {
            mMaxLength = value;
            if (mField != null)
            {
                mField.maxLength = value;
            }
        }
    }

    public string TipText
    {
        get { return mTipText; }
        set
        {
            mTipText = value;
            if (mTip != null)
            {
                mTip.Text = value;
            }
        }
    }

    void Update()
    {
        if (mTip != null)
        {
            // The hint shows only while the field is empty; mField is set whenever mTip is, since
            // Start makes both.
            mTip.gameObject.SetActive(string.IsNullOrEmpty(mField.Text));
        }
    }
}
