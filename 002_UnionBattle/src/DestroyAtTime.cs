using UnityEngine;

/// <summary>
/// Destroys its object after the given number of seconds.
/// </summary>
public class DestroyAtTime : MonoBehaviour
{
    public void Init(float time)
    {
        Destroy(gameObject, time);
    }
}
