/*
 * Holds the social and store links and opens them through Application.OpenURL. Each CanGo method
 * only checks that its URL is non-empty. GoToUrl repeats that check, so an empty field opens
 * nothing.
 */
using UnityEngine;

namespace BrivaVia
{
	public class SocialManager : MonoBehaviour
	{
		public SocialServer Server;

		public string twitterUrl = "http://twitter.com/ExampleStudio";
		public string facebookUrl = "http://www.facebook.com/pages/Example-Studio/100000000000000";
		public string webUrl = "http://www.studio.example";

		public string iOS_MoreGames = "https://itunes.apple.com/tj/artist/example-studio/id100000000";
		public string googlePlay_MoreGames = "https://play.google.com/store/apps/developer?id=Example+Studio";


		public bool CanGoToTwitter()
		{
			return CanGoUrl(twitterUrl);
		}

		public bool CanGoToFacebook()
		{
			return CanGoUrl(facebookUrl);
		}

		public bool CanGoToWeb()
		{
			return CanGoUrl(webUrl);
		}

		public bool CanGoToMoreGames()
		{
			return CanGoUrl(GetMoreGamesLink());
		}

		private bool CanGoUrl(string url)
		{
			return !string.IsNullOrEmpty(url);
		}


		public void GoToTwitter()
		{
			GoToUrl(twitterUrl);
		}

		public void GoToFacebook()
		{
			GoToUrl(facebookUrl);
		}

		public void GoToWeb()
		{
			GoToUrl(webUrl);
		}

		public void GoToMoreGames()
		{
			GoToUrl(GetMoreGamesLink());
		}

		/// <summary>
		/// Always the Google Play link; iOS_MoreGames is not read here.
		/// </summary>
		private string GetMoreGamesLink()
		{
			return googlePlay_MoreGames;
		}

		private void GoToUrl(string url)
		{
			if (CanGoUrl(url))
			{
				Application.OpenURL(url);
			}
		}
	}
}
