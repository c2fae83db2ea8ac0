using UnityEngine;

/// <summary>
/// Makes the ImageButton on its object pulse while fuc returns other than 0: in each period the
/// image is at its size for the norPro part and a tenth bigger for the rest. Without loop it pulses
/// for one period only.
/// </summary>
public class ChangeImageButton : MonoBehaviour
{
    private System.Func<int> mFuc;
    private float mNorPro;
    private float mPeriod;
    private bool mLoop;
    private float mTime;
    private ImageButton mBtn;

    public void SetFucUpdate(System.Func<int> fuc, float norPro = 0.5f, float period = 1f, bool loop = true)
    {
        mFuc = fuc;
        mNorPro = norPro;
        mPeriod = period;
        mLoop = loop;
        mTime = 0;
        mBtn = GetComponent<ImageButton>();
    }

    public static bool IsHighlight(float time, float norPro, float period, bool loop)
    {
        if (period <= 0 || (!loop && time >= period))
        {
            return false;
        }
        return (time % period) / period >= norPro;
    }

    void Update()
    {
        if (mFuc == null || mBtn == null || mBtn.texture == null)
        {
            return;
        }
        mTime += Time.deltaTime;
        bool big = mFuc() != 0 && IsHighlight(mTime, mNorPro, mPeriod, mLoop);
        float s = big ? 1.1f : 1f;
        mBtn.texture.transform.localScale = new Vector3(s, s, 1);
    }
}
