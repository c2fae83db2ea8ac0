using UnityEngine;

/// <summary>
/// Fades the object's renderers in from clear over FadeInTime seconds after it starts; 0 shows them at once.
/// </summary>
public class FadeIn : MonoBehaviour
{
    public float FadeInTime = 0.5f;
    private float mTime;

    void Update()
    {
        mTime += Time.deltaTime;
        float alpha = FadeInTime > 0 ? Mathf.Clamp01(mTime / FadeInTime) : 1f;
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            Color c = r.material.color;
            c.a = alpha;
            r.material.color = c;
        }
        if (alpha >= 1f)
        {
            enabled = false;
        }
    }
}
