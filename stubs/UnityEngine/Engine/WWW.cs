// Stand-in for WWW: reads file:// URLs from disk and fetches http(s):// URLs; a coroutine yielding it waits until it is done.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : CustomYieldInstruction
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<byte[]> request;
		byte[] data;
		string failure;
		bool done;

		public WWW(string url)
		{
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				try { data = File.ReadAllBytes(new Uri(url).LocalPath); }
				catch (Exception e) { failure = "Couldn't open file " + url + ": " + e.Message; }
				done = true;
			}
			else if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
				request = Fetch(url);
			else
			{
				failure = "<url> malformed";
				done = true;
			}
		}

		static async Task<byte[]> Fetch(string url)
		{
			using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
			{
				if (!response.IsSuccessStatusCode) throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
				return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
			}
		}

		public bool isDone
		{
			get
			{
				if (!done && request.IsCompleted)
				{
					if (request.IsCompletedSuccessfully) data = request.Result;
					else failure = request.Exception?.GetBaseException().Message ?? "Request canceled";
					done = true;
				}
				return done;
			}
		}

		public override bool keepWaiting { get { return !isDone; } }

		/// <summary>null while loading and after success.</summary>
		public string error { get { return isDone ? failure : null; } }

		public byte[] bytes { get { return isDone && data != null ? data : new byte[0]; } }

		/// <summary>The bytes as UTF-8, without a byte-order mark.</summary>
		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		public Texture2D texture { get { return Texture2D.FromImage(bytes); } }
	}
}
