using UnityEngine;

/// <summary>
/// An image button that plays the textures texturePath + 1 ... texturePath + frameTotal at
/// frameRate per second. comeBack plays them back down again before the next loop, and DelayFrame
/// waits that many frames between loops. A tap runs the method given to SetData.
/// </summary>
public class TextureAnimation : MyPanelBase
{
    public int DelayFrame;
    private ImageButton mBtn;
    private string mTexturePath;
    private float mFrameTime;
    private int mFrameTotal;
    private bool mCanLoop;
    private bool mComeBack;
    private int mStep;
    private float mPassed;
    private int mDelayLeft;
    private bool mDone;

    public void SetData(System.Action method, string btnText, string texturePath, int frameRate, int frameTotal,
        bool canLoop, bool comeBack)
    {
        mTexturePath = texturePath;
        mFrameTime = 1f / Mathf.Max(1, frameRate);
        mFrameTotal = Mathf.Max(1, frameTotal);
        mCanLoop = canLoop;
        mComeBack = comeBack;
        mBtn = ComUICtrl.CreateImageButton(gameObject, Vector3.zero, texturePath + 1, method, btnText);
    }

    private int StepCount
    {
        get { return mComeBack ? mFrameTotal * 2 - 1 : mFrameTotal; }
    }

    protected override void Update()
    {
        base.Update();
        if (mBtn == null || mDone)
        {
            return;
        }
        if (mDelayLeft > 0)
        {
            --mDelayLeft;
            return;
        }
        mPassed += Time.deltaTime;
        if (mPassed < mFrameTime)
        {
            return;
        }
        mPassed -= mFrameTime;
        if (++mStep >= StepCount)
        {
            if (!mCanLoop)
            {
                mDone = true;
                return;
            }
            mStep = 0;
            mDelayLeft = DelayFrame;
        }
        int frame = mStep < mFrameTotal ? mStep : StepCount - 1 - mStep;
        mBtn.SetTextureDynamic(mTexturePath + (frame + 1));
    }
}
