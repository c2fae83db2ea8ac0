// Stand-in for the Unity engine's WWW and WWWForm: a real HTTP POST of the form's fields (urlencoded),
// or a GET when there is no form, made with System.Net.Http on a background task.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly StringBuilder body = new StringBuilder();
		public void AddField(string fieldName, string value)
		{
			if (body.Length > 0) body.Append('&');
			body.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}
		public byte[] data { get { return Encoding.UTF8.GetBytes(body.ToString()); } }
	}

	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<byte[]> task;
		string failure;

		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form.data) { }
		public WWW(string url, byte[] postData)
		{
			this.url = url;
			task = Task.Run(async () =>
			{
				try
				{
					ByteArrayContent content = new ByteArrayContent(postData ?? new byte[0]);
					content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
					HttpResponseMessage r = postData == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
					byte[] b = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
					return b;
				}
				catch (Exception e) { failure = e.Message; return new byte[0]; }
			});
		}

		public string url { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return isDone ? Encoding.UTF8.GetString(task.Result) : ""; } }
		public byte[] bytes { get { return isDone ? task.Result : new byte[0]; } }
		public string error { get { return isDone ? failure : null; } }
	}
}
