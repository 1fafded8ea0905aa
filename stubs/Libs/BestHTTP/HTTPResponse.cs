// Stand-in for BestHTTP's HTTPResponse: status, headers, body text and streamed fragments.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace BestHTTP
{
	/// <summary>The server's answer to an HTTPRequest.</summary>
	public class HTTPResponse
	{
		public int StatusCode { get; private set; }
		public string Message { get; private set; }
		public bool IsStreamed { get; private set; }
		public bool IsStreamingFinished { get; internal set; }
		public bool IsSuccess { get { return (StatusCode >= 200 && StatusCode < 300) || StatusCode == 304; } }

		/// <summary>The whole body; null for a streamed response.</summary>
		internal byte[] Data;
		public string DataAsText { get { return Data == null ? null : Encoding.UTF8.GetString(Data); } }

		HttpResponseMessage mMessage;
		List<byte[]> mFragments = new List<byte[]>();

		internal HTTPResponse(HttpResponseMessage message, bool streamed)
		{
			mMessage = message;
			StatusCode = (int)message.StatusCode;
			Message = message.ReasonPhrase;
			IsStreamed = streamed;
		}

		internal void Add(byte[] fragment) { mFragments.Add(fragment); }

		public string GetFirstHeaderValue(string name)
		{
			IEnumerable<string> values;
			if (mMessage.Headers.TryGetValues(name, out values) || mMessage.Content.Headers.TryGetValues(name, out values))
				return values.FirstOrDefault();
			return null;
		}

		/// <summary>The fragments received since the last call, or null when there are none.</summary>
		public List<byte[]> GetStreamedFragments()
		{
			if (mFragments.Count == 0) return null;
			List<byte[]> list = mFragments;
			mFragments = new List<byte[]>();
			return list;
		}
	}
}
