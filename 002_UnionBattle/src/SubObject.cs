using UnityEngine;

/// <summary>
/// Marks an object that holds a group of a page's controls.
/// </summary>
public class SubObject : MonoBehaviour
{
}
