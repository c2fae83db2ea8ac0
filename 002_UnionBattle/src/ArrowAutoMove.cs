using UnityEngine;

/// <summary>
/// Moves the arrow back and forth along its local y, so it keeps pointing at its target.
/// </summary>
public class ArrowAutoMove : MonoBehaviour
{
    private const float Range = 5f;
    private const float Speed = 6f;
    private Vector3 mStart;

    void Start()
    {
        mStart = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = mStart + Vector3.up * Mathf.Sin(Time.time * Speed) * Range;
    }
}
