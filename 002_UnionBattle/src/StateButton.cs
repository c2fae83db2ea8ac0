using UnityEngine;

/// <summary>
/// An image button with numbered states. State 1 shows the texture given to setTexture, state n
/// shows that name followed by "_n". A tap does not change the state; the callers set it.
/// </summary>
public class StateButton : ImageButton
{
    public enum BUTTON_STATE
    {
        NORMAL = 1,
        HIGHLIGHT = 2,
    }

    private string mTextureName;
    private int mState = 1;

    public FontSize fontSize
    {
        set { mFontSize = value; }
    }

    public float BtnScaleX
    {
        set { setBtnAreaOfTexScale(value, mAreaScaleY); }
    }

    public float BtnScaleY
    {
        set { setBtnAreaOfTexScale(mAreaScaleX, value); }
    }

    public new void setTexture(string textureName)
    {
        mTextureName = textureName;
        base.setTexture(StateTexture());
    }

    private string StateTexture()
    {
        return mState == 1 ? mTextureName : mTextureName + "_" + mState;
    }

    public int getState()
    {
        return mState;
    }

    public void SetButtonState(BUTTON_STATE state)
    {
        SetButtonState((int)state);
    }

    public void SetButtonState(int state, int index = 0)
    {
        mState = state;
        if (mTextureName != null)
        {
            base.setTexture(StateTexture());
        }
    }
}
