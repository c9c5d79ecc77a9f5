// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is always ready and is watched to the end on the next frame.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Finished = 2
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Advertisement: showing " + (placementId ?? "the default placement"));
			PlayerLoop.RunNextFrame(() =>
			{
				Debug.Log("Advertisement: watched to the end");
				if (showOptions != null && showOptions.resultCallback != null)
				{
					showOptions.resultCallback(ShowResult.Finished);
				}
			});
		}
	}
}
