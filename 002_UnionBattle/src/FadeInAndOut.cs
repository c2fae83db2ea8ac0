using UnityEngine;

/// <summary>
/// Fades the object's renderers out and in again, over and over, while IsExecute is set. speed is
/// the number of fades out and in per two seconds.
/// </summary>
public class FadeInAndOut : MonoBehaviour
{
    public float speed = 1f;
    private bool mIsExecute = true;
    private float mTime;

    public bool IsExecute
    {
        get { return mIsExecute; }
        set
        {
            mIsExecute = value;
            if (!value)
            {
                SetAlpha(1);
            }
        }
    }

    void Update()
    {
        if (!mIsExecute)
        {
            return;
        }
        mTime += Time.deltaTime * speed;
        SetAlpha(Mathf.PingPong(mTime, 1));
    }

    private void SetAlpha(float alpha)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            Color c = r.material.color;
            c.a = alpha;
            r.material.color = c;
        }
    }
}
