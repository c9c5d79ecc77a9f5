// Stand-in for Texture, Texture2D and Sprite: blank images; a loaded texture knows its size (read from PNG/JPEG headers).
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int w, h;

		public int width { get { return w; } }
		public int height { get { return h; } }
	}

	public sealed class Texture2D : Texture
	{
		Texture2D(int width, int height) { w = width; h = height; }

		/// <summary>The size of a PNG or JPEG image; other data gives Unity's 8x8 error texture.</summary>
		internal static Texture2D FromImage(byte[] d)
		{
			if (d != null && d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
				return new Texture2D(BigEndian(d, 16, 4), BigEndian(d, 20, 4));
			if (d != null && d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
			{
				// JPEG: walk the segments to the frame header (SOF0..SOF15 except DHT, JPG and DAC).
				int i = 2;
				while (i + 9 < d.Length && d[i] == 0xFF)
				{
					byte marker = d[i + 1];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
						return new Texture2D(BigEndian(d, i + 7, 2), BigEndian(d, i + 5, 2));
					i += 2 + BigEndian(d, i + 2, 2);
				}
			}
			return new Texture2D(8, 8);
		}

		static int BigEndian(byte[] d, int at, int count)
		{
			int v = 0;
			for (int i = 0; i < count; i++) v = v << 8 | d[at + i];
			return v;
		}
	}

	public sealed class Sprite : Object
	{
		/// <summary>A blank sprite: nothing is drawn, so nothing of the texture is kept.</summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(); }
	}
}
