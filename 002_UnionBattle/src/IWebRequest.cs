/*
 * Declares a request's wait flag, wait time, web handle, callbacks for a JSON reply, an error and
 * a timeout, and a reset.
 */
using System;
using LitJson;

// A request as WebRequestManager polls it.
public interface IWebRequest
{
	bool bForceWait { get; set; }
	float mWaitTime { get; set; }
	iWWW mWWW { get; set; }
	Action<JsonData> mRequestCallback { get; set; }
	Action mErrorCallback { get; set; }
	Action TimeoutCallback { get; set; }
	void ResetWeb();
}
