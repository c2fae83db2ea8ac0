using System;
using System.Net;
using LitJson;
using UnityEngine;

public class WebRequest : WebRequestBase
{
	public WebRequest(string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr) : base("index.php", optionName, methodName, requestCallback, paramArr)
	{
	}

	// Option names that some callers give by name.
	public static class Method
	{
		public const string logIn = "logIn";
		public const string newUserRegister = "newUserRegister";
		public const string AppStore = "AppStore";
	}

	// The key/value pairs of a request, in order: key, value, key, value...
	public static string[] BuildParam(params string[] paramArr)
	{
		return paramArr;
	}
	
    /// <summary>
    /// Joins the elements with commas and no brackets: {1,2,3} gives "1,2,3"; an empty array gives
    /// an empty string.
    /// </summary>
    public static string getArrayString<T>(T[] paramArr)
    {
        string result = string.Empty;
		
        for (int i = 0; i < paramArr.Length; i++)
        {
            result += paramArr[i];

            if (i < paramArr.Length - 1)
            {
                result += ",";
            }
        }
        result += string.Empty;
		
		return result;
    }
}
