using UnityEngine;

/// <summary>
/// Seconds left until a moment, counted on the game clock. Set Seconds to start it; reading it
/// gives what is left, which goes below zero once the moment has passed.
/// </summary>
public class CountdownTimer
{
	private float endTime = Time.realtimeSinceStartup;

	public float Seconds
	{
		get { return endTime - Time.realtimeSinceStartup; }
		set { endTime = Time.realtimeSinceStartup + value; }
	}
}
