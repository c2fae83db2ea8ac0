using UnityEngine;

/// <summary>
/// Plays a texture laid out as a row of frameTotal frames, holding each frame for speed updates,
/// forwards or (back) backwards. A sheet that does not loop runs its action when done and is
/// removed.
/// </summary>
public class SpriteSheet : MyPanelBase
{
    public int speed = 1;
    private AsyncTextureSprite mSprite;
    private Rect mFullRect;
    private int mFrameTotal;
    private bool mCanLoop;
    private bool mBack;
    private System.Action mAction;
    private int mFrame;
    private int mTick;

    public void SetData(string texturePath, int frameTotal, bool canLoop, bool back, System.Action action)
    {
        mSprite = ComUICtrl.CreateAsyncTextureSprite(gameObject, Vector3.zero, texturePath);
        mFullRect = mSprite.SrcTexRect;
        mFrameTotal = Mathf.Max(1, frameTotal);
        mCanLoop = canLoop;
        mBack = back;
        mAction = action;
        mFrame = 0;
        ShowFrame();
    }

    public void SetColor(Color color)
    {
        mSprite.setColor(color);
    }

    private void ShowFrame()
    {
        int index = mBack ? mFrameTotal - 1 - mFrame : mFrame;
        float w = mFullRect.width / mFrameTotal;
        mSprite.SetRect(new Rect(mFullRect.x + w * index, mFullRect.y, w, mFullRect.height));
    }

    protected override void Update()
    {
        base.Update();
        if (mSprite == null || ++mTick < speed)
        {
            return;
        }
        mTick = 0;
        if (++mFrame < mFrameTotal)
        {
            ShowFrame();
            return;
        }
        if (mCanLoop)
        {
            mFrame = 0;
            ShowFrame();
            return;
        }
        mSprite = null;
        if (mAction != null)
        {
            mAction();
        }
        Destroy(gameObject);
    }
}
