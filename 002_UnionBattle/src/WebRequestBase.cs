/*
 * Builds server requests over Unity's WWW, with MyWWW wrapping a WWW object behind iWWW. The
 * WebRequestBase constructor fills a form with option, method, session, user, version, server
 * part, first-send time and parameter values, each passed through GameEncrypt.encrypt. It then
 * creates the WWW, registers with WebRequestManager and raises WebDisableFlag. ResetWeb reuses the
 * stored form and URL to resend.
 */
using System;
using System.Net;
using LitJson;
using UnityEngine;

public class MyWWW : iWWW
{
    UnityEngine.WWW www;

    public MyWWW(string url, WWWForm form)
    {
        www = new UnityEngine.WWW(url, form);
    }
    public MyWWW(string url, byte[] postData)
    {
        www = new UnityEngine.WWW(url, postData);
    }


    public string text
    {
        get
        {
            return www.text;
        }
    }


    public string error
    {
        get { return www.error; }
    }

    public string  url
    {
        get { return www.url; }
  
    }

    public bool isDone
    {
        get { return www.isDone; }
   
    }
}


public class WebRequestBase : IWebRequest
{
    /// <summary>
    /// 仅仅istantWait为true的时候理论上此变量才生效
    /// </summary>
    public bool bForceWait { get; set; } // 是否强制连接
    
	public float mWaitTime { get; set; } //此请求等待应答的时间	


	private String firstSendTime;
    /// <summary>
    /// 此请求被重发的次数，如果不为0则表示此请求是个重发请求
    /// </summary>
    public int RetryCnt { get; set; }


    
	public iWWW mWWW { get; set ; } //此请求服务器应答结果使用的WWW对象

	public Action<JsonData> mRequestCallback { get; set; }//此请求应答回调
    public Action mErrorCallback { get; set; }//请求失败回调
    public Action TimeoutCallback { get; set; }//请求失败回调

	/// <summary>
	/// Initialized at construction, so each request uses the server URL current then.
	/// </summary>
	protected string mServUrl = ServerURL.instance.Url;

    WWWForm form;
    string url;

    public WebRequestBase(string scriptName, string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr)
    {
        MyDebug.Assert(scriptName.Trim() == scriptName);
        MyDebug.Assert(optionName.Trim() == optionName);
        bForceWait = true;
        
        form = new WWWForm();

		// myOut is null when logging is off, so the checks below skip building log text.
		string myOut = MyDebug.EnableLog ? string.Empty : null;

		form.AddField("Option", GameEncrypt.encrypt(optionName));
		form.AddField("Method", GameEncrypt.encrypt(methodName));
		if( myOut != null )
		{
			myOut += "Option : " + optionName;
			myOut += " Method : " + methodName;
		}

        if (GameDataMng.UserInfo != null)
        {
            string sessionId = GameDataMng.UserInfo.SessionId;
            if (!string.IsNullOrEmpty(sessionId))
            {
				form.AddField("SessionId", GameEncrypt.encrypt(sessionId));
				if( myOut != null )
				{
					// The session id is masked in the log.
					myOut += " SessionId : ***";
				}
            }
            int userId = GameDataMng.UserInfo.ID;
            if (userId != 0)
            {
				form.AddField("UserID", GameEncrypt.encrypt(userId.ToString()));
				if( myOut != null )
				{
					myOut += " UserID : " + userId.ToString();
				}
            }
        }	
		
		if( GameDataMng.GameInfo != null )
		{
			string verServer = GameDataMng.GameInfo.Version;
			if (!string.IsNullOrEmpty(verServer))
			{
				form.AddField("VerServer", GameEncrypt.encrypt(verServer.ToString()));
				if( myOut != null )
				{
					myOut += " VerServer : " + verServer.ToString();
				}
			}
		}

		int part = ExtDataUp.curGameServer.part;
		form.AddField("Part", GameEncrypt.encrypt(part.ToString()));
	

        // Joins the user's current time with the current millisecond (0-999) as text; set only
        // here, so resends keep it.
        firstSendTime = GameDataMng.UserInfo.CurrentTime.ToString() + DateTime.UtcNow.Millisecond;
        form.AddField("FTime", GameEncrypt.encrypt(firstSendTime.ToString()));
		
		string paramStr = "[";
        
		// paramArr is read as key, value pairs and only values are sent, quoted, in order; e.g.
		// ("a","1","b","2") gives ["1","2"]. It needs an even length, or the last key reads past
		// the end.
		for (int i = 0; i < paramArr.Length; i += 2)
		{
			paramStr += '\"' + paramArr[i+1] + '\"';
			
			if (i < paramArr.Length - 2)
			{
				paramStr += ",";
			}
		}
		paramStr += "]";
		form.AddField("params", GameEncrypt.encrypt(paramStr));

		if( myOut != null )
		{
			myOut += " Part : " + part.ToString();			
			myOut += " FTime : " + firstSendTime;		
			myOut += " params : " + paramStr;

			MyDebug.Log(
				       "========WebRequest: ====== \n"+
				       myOut);
		}

        mWWW = new MyWWW(mServUrl + scriptName, form);
        url = mServUrl + scriptName;
        mRequestCallback = requestCallback;
        WebRequestManager.getInstance().addRequest( this );
        SNSCardApp.instance.LastWebReqest = this;
        WebRequestManager.WebDisableFlag++;
    }



    /// <summary>
    /// Clears the waited time, counts the retry, then registers a new WWW from the stored url and
    /// form, raising WebDisableFlag as the constructor does.
    /// </summary>
    public void ResetWeb()
    {
        mWaitTime = 0;
        RetryCnt++;

        mWWW = new MyWWW(url, form);
        WebRequestManager.getInstance().addRequest(this);
        WebRequestManager.WebDisableFlag++;
    }
}
