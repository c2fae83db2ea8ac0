using System.Collections.Generic;
using LitJson;
using UnityEngine;

// Holds the requests in flight; SNSCardApp calls Update each frame. A reply is a JSON object whose
// fields the callback reads (result, error, ...); one with msgType "error" is the server refusing
// the request. Replies wait while a BlockWebResult exists.
public class WebRequestManager : IWaitting
{
	// Requests sent and not yet finished.
	public static int WebDisableFlag = 0;

	public const float TimeOut = 20f;

	static WebRequestManager mInstance;

	List<IWebRequest> mRequests = new List<IWebRequest>();
	float mLastTime = -1;

	public static WebRequestManager getInstance()
	{
		if (mInstance == null)
		{
			mInstance = new WebRequestManager();
		}
		return mInstance;
	}

	public void addRequest(IWebRequest request)
	{
		mRequests.Add(request);
	}

	// Drops every request in flight, so none of them answers.
	public void reset()
	{
		mRequests.Clear();
		WebDisableFlag = 0;
	}

	public void Update()
	{
		float now = Time.realtimeSinceStartup;
		float delta = mLastTime < 0 ? 0 : now - mLastTime;
		mLastTime = now;

		foreach (IWebRequest request in mRequests.ToArray())
		{
			// A callback earlier in this frame may have reset the manager.
			if (!mRequests.Contains(request))
			{
				continue;
			}
			if (!request.mWWW.isDone)
			{
				request.mWaitTime += delta;
				if (request.mWaitTime > TimeOut)
				{
					Finish(request);
					MyDebug.Log("WebRequest timed out: " + request.mWWW.url);
					Fail(request, request.TimeoutCallback);
				}
				continue;
			}
			if (BlockWebResult.BlockWebResultCnt > 0)
			{
				continue;
			}
			Finish(request);
			if (!string.IsNullOrEmpty(request.mWWW.error))
			{
				MyDebug.Log("WebRequest failed: " + request.mWWW.url + " " + request.mWWW.error);
				Fail(request, request.mErrorCallback);
				continue;
			}
			JsonData msg = null;
			try
			{
				msg = JsonMapper.ToObject(request.mWWW.text);
			}
			catch (JsonException)
			{
			}
			if (msg == null || !msg.IsObject || (msg.ContainsKey("msgType") && (string)msg["msgType"] == "error"))
			{
				MyDebug.LogError("WebRequest error reply: " + request.mWWW.text);
				if (request.mErrorCallback != null)
				{
					request.mErrorCallback();
				}
				continue;
			}
			// The player's data that the request changed ("UserInfo": the changed members; a card gone as null) is
			// laid onto the player before the callback reads it.
			if (msg.ContainsKey("UserInfo") && GameDataMng.UserInfo != null)
			{
				JsonDataMapper.Fill(GameDataMng.UserInfo, msg["UserInfo"]);
				GameDataMng.updateUserInfo();
			}
			if (request.mRequestCallback != null)
			{
				request.mRequestCallback(msg);
			}
		}
	}

	void Finish(IWebRequest request)
	{
		mRequests.Remove(request);
		WebDisableFlag--;
	}

	// The caller's handler takes a failed request; without one it is sent again.
	void Fail(IWebRequest request, System.Action callback)
	{
		if (callback != null)
		{
			callback();
		}
		else
		{
			request.ResetWeb();
		}
	}

	// The longest wait among the unanswered requests that hold the screen; null when there are none.
	public float? getWaitTime()
	{
		float? wait = null;
		foreach (IWebRequest request in mRequests)
		{
			if (request.bForceWait && !request.mWWW.isDone && (wait == null || request.mWaitTime > wait))
			{
				wait = request.mWaitTime;
			}
		}
		return wait;
	}
}
