using UnityEngine;

/// <summary>
/// Makes the StateButton on its object flash: in each period it shows the state fuc gives for the
/// norPro part and the next state for the rest. Without loop it flashes for one period only.
/// </summary>
public class ChangeStateButton : MonoBehaviour
{
    private System.Func<int> mFuc;
    private float mNorPro;
    private float mPeriod;
    private bool mLoop;
    private float mTime;
    private StateButton mBtn;

    public void SetFucUpdate(System.Func<int> fuc, float norPro = 0.5f, float period = 1f, bool loop = true)
    {
        mFuc = fuc;
        mNorPro = norPro;
        mPeriod = period;
        mLoop = loop;
        mTime = 0;
        mBtn = GetComponent<StateButton>();
    }

    void Update()
    {
        if (mFuc == null || mBtn == null)
        {
            return;
        }
        mTime += Time.deltaTime;
        int state = mFuc();
        if (ChangeImageButton.IsHighlight(mTime, mNorPro, mPeriod, mLoop))
        {
            ++state;
        }
        if (mBtn.getState() != state)
        {
            mBtn.SetButtonState(state);
        }
    }
}
