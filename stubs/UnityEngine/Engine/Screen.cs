// Stand-in for Screen, Resolution, Input and Touch: one virtual 1920x1080 monitor, no mouse or touch screen attached.
using System;

namespace UnityEngine
{
	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public static class Screen
	{
		static readonly Resolution desktop = new Resolution { width = 1920, height = 1080 };

		/// <summary>The modes the virtual monitor offers, smallest first, as Unity lists them.</summary>
		public static Resolution[] resolutions
		{
			get
			{
				int[,] modes = { { 640, 480 }, { 800, 600 }, { 1024, 768 }, { 1280, 720 }, { 1280, 1024 }, { 1600, 900 }, { 1920, 1080 } };
				var list = new Resolution[modes.GetLength(0)];
				for (int i = 0; i < list.Length; i++) list[i] = new Resolution { width = modes[i, 0], height = modes[i, 1] };
				return list;
			}
		}

		public static Resolution currentResolution { get { return desktop; } }
		public static int width { get; private set; } = desktop.width;
		public static int height { get; private set; } = desktop.height;
		public static bool fullScreen { get; set; } = true;

		/// <summary>Takes effect at once; a size that is not positive is ignored.</summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			if (width > 0 && height > 0) { Screen.width = width; Screen.height = height; }
			fullScreen = fullscreen;
		}

		internal static void Reset()
		{
			width = desktop.width;
			height = desktop.height;
			fullScreen = true;
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
	}
}
