// Stand-in for UnityEngine.Networking.UnityWebRequest/DownloadHandler and the old WWW: real HTTP through HttpClient
// on a worker task; isDone turns true when the answer is in, and coroutines yielding them wait for it. Plain stand-in.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public partial class DownloadHandler : IDisposable
	{
		internal volatile byte[] m_Data;
		internal volatile bool m_Done;
		public bool isDone => m_Done;
		public byte[] data => m_Data;
		public string text => m_Data == null ? null : Encoding.UTF8.GetString(m_Data);
		public void Dispose() { }
		internal virtual void Received(byte[] body) { m_Data = body; }
	}

	public partial class DownloadHandlerBuffer : DownloadHandler { }

	public partial class UploadHandler : IDisposable
	{
		internal byte[] m_Data;
		public byte[] data => m_Data;
		public string contentType { get; set; }
		public void Dispose() { }
	}

	public partial class UploadHandlerRaw : UploadHandler
	{
		public UploadHandlerRaw(byte[] data) { m_Data = data; }
	}

	public partial class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
		public override bool isDone => webRequest.isDone;
		/// <summary>
		/// While the request runs, this stub reports a fixed 0.5, unlike Unity, which reports the
		/// real transfer progress.
		/// </summary>
		public override float progress => webRequest.isDone ? 1 : 0.5f;
	}

	public partial class UnityWebRequest : IDisposable
	{
		public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }
		static readonly HttpClient s_Client = new HttpClient();
		readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
		volatile bool m_Done;
		volatile string m_Error;
		volatile bool m_NetworkError, m_HttpError;

		public UnityWebRequest() { }
		public UnityWebRequest(string url) { this.url = url; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
		{
			this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
		}

		public string url { get; set; }
		public string method { get; set; } = "GET";
		public int timeout { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public bool isDone => m_Done;
		public string error => m_Error;
		public bool isNetworkError => m_NetworkError;
		public bool isHttpError => m_HttpError;
		public Result result => !m_Done ? Result.InProgress : m_NetworkError ? Result.ConnectionError : m_HttpError ? Result.ProtocolError : Result.Success;
		public long responseCode { get; private set; }

		public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
		public static UnityWebRequest Post(string uri, string postData)
		{
			var up = new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")) { contentType = "application/x-www-form-urlencoded" };
			return new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), up);
		}
		public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "");

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			var op = new UnityWebRequestAsyncOperation { webRequest = this };
			Task.Run(() => Send(op));
			return op;
		}
		public UnityWebRequestAsyncOperation Send() => SendWebRequest();

		async Task Send(UnityWebRequestAsyncOperation op)
		{
			try
			{
				var msg = new HttpRequestMessage(new HttpMethod(method), url);
				if (uploadHandler?.data != null)
				{
					msg.Content = new ByteArrayContent(uploadHandler.data);
					if (uploadHandler.contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
				}
				foreach (var h in m_Headers)
					if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value)) msg.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
				// A timeout of zero gives a 100-second limit in this stub, while in Unity zero
				// means no timeout.
				using (var cts = new System.Threading.CancellationTokenSource(timeout > 0 ? timeout * 1000 : 100000))
				using (HttpResponseMessage resp = await s_Client.SendAsync(msg, cts.Token))
				{
					responseCode = (long)resp.StatusCode;
					byte[] body = await resp.Content.ReadAsByteArrayAsync();
					downloadHandler?.Received(body);
					if ((int)resp.StatusCode >= 400) { m_HttpError = true; m_Error = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase; }
				}
			}
			catch (Exception e)
			{
				m_NetworkError = true;
				m_Error = e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host";
			}
			if (downloadHandler != null) downloadHandler.m_Done = true;
			m_Done = true;
		}
		/// <summary>
		/// Does nothing here, so the request keeps running to the end; Unity's Abort stops it.
		/// </summary>
		public void Abort() { }
		/// <summary>
		/// Does nothing here; Unity's Dispose frees the request and, by default, its handlers.
		/// </summary>
		public void Dispose() { }
	}
}

namespace UnityEngine
{
	public partial class WWW : CustomYieldInstruction, IDisposable
	{
		readonly Networking.UnityWebRequest m_Request;
		public WWW(string url)
		{
			m_Request = Networking.UnityWebRequest.Get(url);
			m_Request.SendWebRequest();
		}
		public WWW(string url, byte[] postData)
		{
			m_Request = new Networking.UnityWebRequest(url, "POST", new Networking.DownloadHandlerBuffer(), new Networking.UploadHandlerRaw(postData) { contentType = "application/x-www-form-urlencoded" });
			m_Request.SendWebRequest();
		}
		public string url => m_Request.url;
		public bool isDone => m_Request.isDone;
		/// <summary>
		/// Jumps straight from 0 to 1 here; Unity's WWW reports progress in between.
		/// </summary>
		public float progress => isDone ? 1 : 0;
		public string error => m_Request.isDone ? m_Request.error : null;
		public byte[] bytes => m_Request.downloadHandler.data ?? new byte[0];
		public string text => m_Request.downloadHandler.text ?? "";
		public override bool keepWaiting => !isDone;
		public static string EscapeURL(string s) => Networking.UnityWebRequest.EscapeURL(s);
		public void Dispose() => m_Request.Dispose();
	}
}
