using UnityEngine;

/// <summary>
/// Makes its object twinkle: the scale grows from 0 to OrgScale and shrinks back once per blink
/// time.
/// </summary>
public class LocalScaleChange : MonoBehaviour
{
    public float OrgScale = 1f;
    private float mBlinkTime = 1f;
    private float mTime;

    public void setBlinkTime(float blinkTime, float scale)
    {
        mBlinkTime = blinkTime;
        OrgScale = scale;
    }

    void Update()
    {
        mTime += Time.deltaTime;
        float s = OrgScale * Mathf.Abs(Mathf.Sin(mTime / mBlinkTime * Mathf.PI));
        transform.localScale = new Vector3(s, s, 1);
    }
}
