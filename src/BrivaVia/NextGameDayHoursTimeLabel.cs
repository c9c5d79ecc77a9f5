/*
 * Shows the time left to the next game day as hour-formatted text, refreshed once a second while
 * the component is enabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace BrivaVia
{
	public class NextGameDayHoursTimeLabel : MonoBehaviour
	{
		public Text text;
		private NextGameDayPlayFabChecker_Hours gameDayToShow;
		public bool gameDayClock;
		private bool done = false;

		private void OnEnable()
		{
			// done is reset so that a re-enabled label restarts its loop. OnDisable sets it to end
			// the loop.
			done = false;
			gameDayToShow = GetGameDayToShow();
			StartCoroutine(RefreshCoroutine());
		}

		private void OnDisable()
		{
			done = true;
		}

		private NextGameDayPlayFabChecker_Hours GetGameDayToShow()
		{
			if (gameDayClock)
			{
				return Lantelin.NextTimeChecker.GameDayClock;
			}

			return null;
		}

		private IEnumerator RefreshCoroutine()
		{
			while (!done)
			{
				text.text = Lantelin.Utils.GetFormattedTime_Hours(gameDayToShow.GetSecondToNextGameDay());
				yield return new WaitForSeconds(1);
			}
		}
	}
}
