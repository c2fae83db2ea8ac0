using UnityEngine;

/// <summary>
/// The server's clock (Unix seconds): set from the server's time, then it runs on with the game clock.
/// </summary>
public class ServerTimer
{
	private int serverTime;
	private float setAt = Time.realtimeSinceStartup;

	public int Now
	{
		get { return serverTime + (int)(Time.realtimeSinceStartup - setAt); }
		set
		{
			serverTime = value;
			setAt = Time.realtimeSinceStartup;
		}
	}
}
