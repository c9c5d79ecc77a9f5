// Stand-in for UNet's NetworkWriter and NetworkReader: packed unsigned ints in UNet's variable-length format.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	public class NetworkWriter
	{
		readonly List<byte> buffer = new List<byte>();

		/// <summary>1 byte up to 240, 2 up to 2287, 3 up to 67823, else a marker byte and 3 or 4 little-endian bytes.</summary>
		public void WritePackedUInt32(uint value)
		{
			if (value <= 240)
			{
				buffer.Add((byte)value);
			}
			else if (value <= 2287)
			{
				buffer.Add((byte)((value - 240) / 256 + 241));
				buffer.Add((byte)((value - 240) % 256));
			}
			else if (value <= 67823)
			{
				buffer.Add(249);
				buffer.Add((byte)((value - 2288) / 256));
				buffer.Add((byte)((value - 2288) % 256));
			}
			else
			{
				int bytes = value <= 16777215 ? 3 : 4;
				buffer.Add((byte)(bytes == 3 ? 250 : 251));
				for (int i = 0; i < bytes; i++) buffer.Add((byte)(value >> (8 * i)));
			}
		}
	}

	public class NetworkReader
	{
		readonly byte[] buffer;
		int position;

		byte ReadByte() { return buffer[position++]; }

		public uint ReadPackedUInt32()
		{
			byte a0 = ReadByte();
			if (a0 < 241) return a0;
			if (a0 <= 248) return 240 + 256 * (uint)(a0 - 241) + ReadByte();
			if (a0 == 249) return 2288 + 256 * (uint)ReadByte() + ReadByte();
			int bytes = a0 == 250 ? 3 : 4;
			uint value = 0;
			for (int i = 0; i < bytes; i++) value |= (uint)ReadByte() << (8 * i);
			return value;
		}
	}
}
