// Stands in for the ACTk plug-in's CodeStage.AntiCheat.ObscuredTypes: plain values with the conversions and text the game uses, no obfuscation.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt
	{
		private int value;

		public static implicit operator ObscuredInt(int v) { return new ObscuredInt { value = v }; }
		public static implicit operator int(ObscuredInt o) { return o.value; }
		public static ObscuredInt operator ++(ObscuredInt o) { return o.value + 1; }
		public static ObscuredInt operator --(ObscuredInt o) { return o.value - 1; }

		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
	}

	[Serializable]
	public struct ObscuredLong
	{
		private long value;

		public static implicit operator ObscuredLong(long v) { return new ObscuredLong { value = v }; }
		public static implicit operator long(ObscuredLong o) { return o.value; }

		public override string ToString() { return value.ToString(); }
	}

	[Serializable]
	public struct ObscuredFloat
	{
		private float value;

		public static implicit operator ObscuredFloat(float v) { return new ObscuredFloat { value = v }; }
		public static implicit operator float(ObscuredFloat o) { return o.value; }

		public override string ToString() { return value.ToString(); }
	}

	[Serializable]
	public struct ObscuredBool
	{
		private bool value;

		public static implicit operator ObscuredBool(bool v) { return new ObscuredBool { value = v }; }
		public static implicit operator bool(ObscuredBool o) { return o.value; }

		public override string ToString() { return value.ToString(); }
	}
}
