using UnityEngine;

/// <summary>
/// Moves its object back and forth around where it started, up and down or (HORIZONTAL) left and
/// right. isStop halts it at the start position; BeStart sets it going again.
/// </summary>
public class MoveUpDown : MonoBehaviour
{
    public enum ORIENTATION
    {
        VERTICAL,
        HORIZONTAL,
    }

    public ORIENTATION orientation = ORIENTATION.VERTICAL;
    public float speed = 2f;
    public bool isStop = true;
    private float mRange = 1f;
    private float mDelay;
    private float mOffset;
    private Vector3 mOrgPos;
    private bool mHasOrg;

    public void SetData(float range, float moveSpeed, float delay)
    {
        mRange = range;
        speed = moveSpeed;
        mDelay = delay;
        BeStart = true;
    }

    public bool BeStart
    {
        set
        {
            if (value)
            {
                isStop = false;
            }
        }
    }

    void Update()
    {
        if (!mHasOrg)
        {
            mOrgPos = transform.localPosition;
            mHasOrg = true;
        }
        if (isStop)
        {
            mOffset = 0;
            transform.localPosition = mOrgPos;
            return;
        }
        if (mDelay > 0)
        {
            mDelay -= Time.deltaTime;
            return;
        }
        mOffset += speed * Time.deltaTime;
        // Turns round at either end of the range.
        if (Mathf.Abs(mOffset) >= mRange)
        {
            mOffset = Mathf.Clamp(mOffset, -mRange, mRange);
            speed = -speed;
        }
        Vector3 pos = mOrgPos;
        if (orientation == ORIENTATION.HORIZONTAL)
        {
            pos.x += mOffset;
        }
        else
        {
            pos.y += mOffset;
        }
        transform.localPosition = pos;
    }
}
