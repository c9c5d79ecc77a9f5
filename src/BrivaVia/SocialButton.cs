/*
 * Sends a tap to every enabled destination. For each flag that is set and whose Skorepina.Social
 * availability check passes, it logs a named Analytics custom event with no parameters and then
 * opens that destination. The checks are independent, so one tap can open several links.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

namespace BrivaVia
{
	public class SocialButton : MonoBehaviour
	{
		public bool twitter = true;

		public bool facebook;
		public bool web;
		public bool moreGames;

		public void Tapped()
		{
			// twitter defaults to true, so a button meant for another destination must clear it.
			if (twitter && Skorepina.Social.CanGoToTwitter())
			{
				Analytics.CustomEvent("Social.Twitter", new Dictionary<string, object>());
				Skorepina.Social.GoToTwitter();
			}
			if (facebook && Skorepina.Social.CanGoToFacebook())
			{
				Analytics.CustomEvent("Social.Facebook", new Dictionary<string, object>());
				Skorepina.Social.GoToFacebook();
			}
			if (web && Skorepina.Social.CanGoToWeb())
			{
				Analytics.CustomEvent("Social.Web", new Dictionary<string, object>());
				Skorepina.Social.GoToWeb();
			}
			if (moreGames && Skorepina.Social.CanGoToMoreGames())
			{
				Analytics.CustomEvent("Social.MoreGames", new Dictionary<string, object>());
				Skorepina.Social.GoToMoreGames();
			}
		}
	}
}
