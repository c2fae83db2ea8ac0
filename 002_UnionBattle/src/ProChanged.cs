using UnityEngine;

/// <summary>
/// Moves an ImageProgressBar from one value to another over a set time, then runs EndAct. Setting
/// PerEnd starts a new move from the value shown.
/// </summary>
public class ProChanged : MonoBehaviour
{
    public System.Action EndAct;
    private ImageProgressBar mBar;
    private float mStart;
    private float mEnd;
    private float mTime = 1;
    private float mPassed;
    private bool mMoving;
    private GameObject mEdgeEffect;

    public void Init(ImageProgressBar bar, float perStart, float perEnd, float time)
    {
        mBar = bar;
        mTime = time;
        mBar.ProgressValue = perStart;
        StartMove(perStart, perEnd);
    }

    /// <summary>
    /// Starts a new move on the same bar.
    /// </summary>
    public void Init(float perStart, float perEnd, float time = 1)
    {
        Init(mBar, perStart, perEnd, time);
    }

    public float PerEnd
    {
        get { return mEnd; }
        set { StartMove(mBar.ProgressValue, value); }
    }

    private void StartMove(float from, float to)
    {
        mStart = from;
        mEnd = to;
        mPassed = 0;
        mMoving = true;
    }

    /// <summary>
    /// Keeps the effect at the end of the filled part.
    /// </summary>
    public void addRightEdgeEffect(GameObject effect)
    {
        mEdgeEffect = effect;
        mEdgeEffect.transform.parent = mBar.transform;
        mEdgeEffect.transform.localPosition = mBar.RightEdge + Vector3.back;
    }

    void Update()
    {
        if (!mMoving || mBar == null)
        {
            return;
        }
        mPassed += Time.deltaTime;
        float t = mTime > 0 ? Mathf.Clamp01(mPassed / mTime) : 1;
        mBar.ProgressValue = Mathf.Lerp(mStart, mEnd, t);
        if (mEdgeEffect != null)
        {
            mEdgeEffect.transform.localPosition = mBar.RightEdge + Vector3.back;
        }
        if (t >= 1)
        {
            mMoving = false;
            if (EndAct != null)
            {
                EndAct();
            }
        }
    }
}
