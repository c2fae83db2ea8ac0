using UnityEngine;

/// <summary>
/// Shows and hides the object's renderers in turn, half a second each.
/// </summary>
public class BlinkSprite : MonoBehaviour
{
    private const float Interval = 0.5f;
    private float mTime;
    private bool mShown = true;

    void Update()
    {
        mTime += Time.deltaTime;
        if (mTime < Interval)
        {
            return;
        }
        mTime -= Interval;
        mShown = !mShown;
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            r.enabled = mShown;
        }
    }
}
