// Stand-in for the engine's WWW: a real HTTP GET. The game's web hosts (the *.example hosts it names)
// go to Engine.WebHost on this machine; with no WebHost or no internet the request fails with an
// error, as on a phone without network. A coroutine that yields a request resumes the next frame with
// its answer: the engine waits for it, as a server on this machine answers within a frame.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		string failure;

		public WWW(string url)
		{
			Uri uri;
			if (!Engine.InternetReachable || !Uri.TryCreate(url, UriKind.Absolute, out uri)) { failure = "Could not resolve host"; return; }
			if (uri.Host.EndsWith(".example"))
			{
				if (Engine.WebHost == null) { failure = "Could not resolve host: " + uri.Host; return; }
				uri = new Uri(new Uri(Engine.WebHost), uri.PathAndQuery.TrimStart('/'));
			}
			request = client.GetStringAsync(uri);
		}

		public bool isDone { get { return request == null || request.IsCompleted; } }

		/// <summary>Waits for the answer (the client gives up after its timeout).</summary>
		internal void Finish()
		{
			try { request?.Wait(); }
			catch (AggregateException) { }
		}

		public string error
		{
			get
			{
				if (failure != null) return failure;
				if (request == null || !request.IsCompleted) return null;
				return request.IsFaulted ? request.Exception.GetBaseException().Message : null;
			}
		}

		public string text
		{
			get { return request != null && request.IsCompletedSuccessfully ? request.Result : ""; }
		}
	}
}
