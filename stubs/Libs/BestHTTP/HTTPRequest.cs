// Stand-in for BestHTTP's HTTPRequest: one HTTP request over HttpClient; the callback runs on the engine's main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
	/// <summary>
	/// Sends one GET or POST through HttpClient on a worker task and reports back through the
	/// delegate, which Deliver queues onto the main thread via EngineLoop.Post. Send starts Run,
	/// and Run builds the message with the range, no-cache and either multipart or url-encoded
	/// fields, then allows 60 seconds for the headers. It then either buffers the whole body or
	/// hands over each full fragment of StreamFragmentSize bytes as Processing, and attaches the
	/// partial tail to the final state. Once Abort cancels, every queued delivery except Aborted is
	/// dropped.
	/// </summary>
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	/// <summary>
	/// A GET or POST (form fields, binary data). The callback gets State Processing for each
	/// streamed fragment, then one of the final states; the response is null unless the server answered.
	/// </summary>
	public class HTTPRequest
	{
		public HTTPRequestStates State { get; private set; }
		public Exception Exception { get; private set; }
		public IWebProxy Proxy { get; set; }
		public bool DisableCache { get; set; }
		public bool UseStreaming { get; set; }
		public int StreamFragmentSize { get; set; } = 4 * 1024;

		Uri mUri;
		HTTPMethods mMethod;
		OnRequestFinishedDelegate mCallback;
		long mRangeFrom = -1;
		List<KeyValuePair<string, string>> mFields = new List<KeyValuePair<string, string>>();
		List<KeyValuePair<string, byte[]>> mData = new List<KeyValuePair<string, byte[]>>();
		CancellationTokenSource mAbort = new CancellationTokenSource();

		public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) { }

		public HTTPRequest(Uri uri, HTTPMethods method, OnRequestFinishedDelegate callback)
		{
			mUri = uri;
			mMethod = method;
			mCallback = callback;
		}

		public void AddField(string name, string value) { mFields.Add(new KeyValuePair<string, string>(name, value)); }

		public void AddBinaryData(string name, byte[] content) { mData.Add(new KeyValuePair<string, byte[]>(name, content)); }

		/// <summary>Asks for the body from this byte on ("Range: bytes=N-").</summary>
		public void SetRangeHeader(int firstBytePos) { mRangeFrom = firstBytePos; }

		/// <summary>Stops a running request; its callback then gets State Aborted and no response.</summary>
		public void Abort()
		{
			if (State != HTTPRequestStates.Processing || mAbort.IsCancellationRequested) return;
			mAbort.Cancel();
			Deliver(HTTPRequestStates.Aborted, null, null, null);
		}

		public HTTPRequest Send()
		{
			State = HTTPRequestStates.Processing;
			Task.Run(Run);
			return this;
		}

		async Task Run()
		{
			HTTPResponse resp = null;
			byte[] last = null;
			HTTPRequestStates end = HTTPRequestStates.Finished;
			Exception error = null;
			var handler = new SocketsHttpHandler { Proxy = Proxy, UseProxy = Proxy != null, ConnectTimeout = TimeSpan.FromSeconds(20) };
			using (var client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan })
			using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(mAbort.Token))
			{
				try
				{
					var msg = new HttpRequestMessage(mMethod == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, mUri);
					if (mRangeFrom >= 0) msg.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(mRangeFrom, null);
					if (DisableCache) msg.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
					if (mData.Count > 0)
					{
						var form = new MultipartFormDataContent();
						foreach (var f in mFields) form.Add(Part(new StringContent(f.Value), f.Key, false));
						foreach (var d in mData) form.Add(Part(new ByteArrayContent(d.Value), d.Key, true));
						msg.Content = form;
					}
					else if (mFields.Count > 0)
						msg.Content = new FormUrlEncodedContent(mFields);

					timeout.CancelAfter(TimeSpan.FromSeconds(60));
					HttpResponseMessage r = await client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, timeout.Token);
					timeout.CancelAfter(Timeout.InfiniteTimeSpan);
					resp = new HTTPResponse(r, UseStreaming);
					using (Stream body = await r.Content.ReadAsStreamAsync(mAbort.Token))
					{
						if (!UseStreaming)
						{
							var all = new MemoryStream();
							await body.CopyToAsync(all, mAbort.Token);
							resp.Data = all.ToArray();
						}
						else
						{
							byte[] fragment = new byte[StreamFragmentSize];
							int filled = 0, n;
							while ((n = await body.ReadAsync(fragment, filled, fragment.Length - filled, mAbort.Token)) > 0)
							{
								filled += n;
								if (filled < fragment.Length) continue;
								Deliver(HTTPRequestStates.Processing, resp, fragment, null);
								fragment = new byte[StreamFragmentSize];
								filled = 0;
							}
							if (filled > 0) last = fragment.AsSpan(0, filled).ToArray();
						}
					}
				}
				catch (Exception e)
				{
					error = e;
					resp = null;
					end = timeout.IsCancellationRequested ? HTTPRequestStates.TimedOut
						: e is OperationCanceledException || e.InnerException is TimeoutException ? HTTPRequestStates.ConnectionTimedOut
						: HTTPRequestStates.Error;
				}
			}
			Deliver(end, resp, last, error);
		}

		/// <summary>A form part named as HTTP writes it (name="x", and filename="x" for binary data).</summary>
		static HttpContent Part(HttpContent content, string name, bool file)
		{
			var disposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data") { Name = "\"" + name + "\"" };
			if (file) disposition.FileName = "\"" + name + "\"";
			content.Headers.ContentDisposition = disposition;
			return content;
		}

		/// <summary>Runs the callback on the main thread with this state, after queueing the fragment; after Abort only Aborted gets through.</summary>
		void Deliver(HTTPRequestStates state, HTTPResponse resp, byte[] fragment, Exception error)
		{
			EngineLoop.Post(() =>
			{
				if (mAbort.IsCancellationRequested && state != HTTPRequestStates.Aborted) return;
				if (fragment != null) resp.Add(fragment);
				if (state == HTTPRequestStates.Finished && resp.IsStreamed) resp.IsStreamingFinished = true;
				State = state;
				Exception = error;
				if (mCallback != null) mCallback(this, resp);
			});
		}
	}
}
