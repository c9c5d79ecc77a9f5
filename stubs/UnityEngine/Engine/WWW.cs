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
		bool done;

		public WWW(string url)
		{
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				// A file that can't be read gives no bytes, as a failed download does.
				try { data = File.ReadAllBytes(new Uri(url).LocalPath); }
				catch (Exception) { }
				done = true;
			}
			else if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
				request = Fetch(url);
			else
				done = true;
		}

		static async Task<byte[]> Fetch(string url)
		{
			using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
			{
				return response.IsSuccessStatusCode ? await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false) : null;
			}
		}

		bool isDone
		{
			get
			{
				if (!done && request.IsCompleted)
				{
					if (request.IsCompletedSuccessfully) data = request.Result;
					done = true;
				}
				return done;
			}
		}

		public override bool keepWaiting { get { return !isDone; } }

		byte[] bytes { get { return isDone && data != null ? data : new byte[0]; } }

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
