using UnityEngine;

/// <summary>
/// An ImageProgressBar showing a level's progress. PercentAdd runs the bar up by that many levels,
/// starting again from empty each time it fills.
/// </summary>
public class ProChanged2 : MonoBehaviour
{
    private const float Speed = 1f;
    private ImageProgressBar mBar;
    private float mCur;
    private float mTarget;

    public ImageProgressBar Bar
    {
        get { return mBar; }
    }

    public void Init(ImageProgressBar bar, float perStart, float perEnd)
    {
        mBar = bar;
        Init(perStart, perEnd);
    }

    public void Init(float perStart, float perEnd)
    {
        mCur = perStart;
        mTarget = perEnd;
        mBar.ProgressValue = perStart;
    }

    public float PercentAdd
    {
        set { mTarget += value; }
    }

    /// <summary>
    /// The part of the current level shown, 0 to 1.
    /// </summary>
    public float GetPercent()
    {
        return mBar.ProgressValue;
    }

    void Update()
    {
        if (mBar == null || mCur == mTarget)
        {
            return;
        }
        mCur = Mathf.MoveTowards(mCur, mTarget, Speed * Time.deltaTime);
        float part = mCur - Mathf.Floor(mCur);
        // A whole level reached at the end shows full, not empty.
        mBar.ProgressValue = (part == 0 && mCur > 0) ? 1 : part;
    }
}
