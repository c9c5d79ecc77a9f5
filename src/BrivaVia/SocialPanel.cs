/*
 * Drives two pop-ups: an advertised new game and a message. CheckData subscribes to the social
 * server's detection events and starts its check. Whichever event fires fills in and shows its own
 * panel and hides the other, but only once tutorial progress is above 0. The tap handlers mark the
 * shown item resolved, open links and credit gems. OnDestroy removes the subscriptions.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

namespace BrivaVia
{
	public class SocialPanel : MonoBehaviour
	{
		public GameObject gamePanel;
		public Image gameIcon;
		public Text gameName;
		public Text gameDescription;
		public Text gameLinkButtonText;
		public GameObject gameLinkRewardGO;
		public Text gameLinkRewardText;

		public GameObject messagePanel;
		public Text messageSubject;
		public Text messageBody;
		public GameObject messageLinkButton;
		public Text messageLinkButtonText;
		public GameObject messageLinkButtonReward;
		public Text messageLinkButtonRewardPrice;
		public GameObject messageGotItButton;
		public GameObject messageGotItButtonReward;
		public Text messageGotItButtonRewardPrice;
		public GameObject messageCancelButton;

		/// <summary>
		/// Gems per reward tier: a tier of 2 gives 2 * 30 = 60 gems. This is the figure shown on
		/// the reward labels and credited on tap. ObscuredInt keeps the value obscured in memory.
		/// </summary>
		public ObscuredInt rewardMultiplier = 30;



		void Start()
		{
		}

		void OnDestroy()
		{
			// The null checks let the panel be destroyed after the social objects are gone.
			if (Skorepina.Social != null && Skorepina.Social.Server != null)
			{
				Skorepina.Social.Server.NewGameDetected -= HandleNewGameDetected;
				Skorepina.Social.Server.NewMessageDetected -= HandleNewMessageDetected;
			}
		}


		public void CheckData()
		{
			Skorepina.Social.Server.NewGameDetected += HandleNewGameDetected;
			Skorepina.Social.Server.NewMessageDetected += HandleNewMessageDetected;

			Skorepina.Social.Server.CheckNewData();
		}

		private void HandleNewGameDetected()
		{
			// At tutorial progress 0 the detection is ignored and nothing is shown.
			if (PlayerManagerCM.instance.TutorialProgress > 0)
			{
				ShowNewGame();

				HideMessage();
			}
		}

		private void HandleNewMessageDetected()
		{
			if (PlayerManagerCM.instance.TutorialProgress > 0)
			{
				HideNewGame();

				ShowMessage();
			}
		}

		private void ShowNewGame()
		{
			Texture2D nsIconTex = Skorepina.Social.Server.NewGame.Data.iconTexture;
			// The sprite covers the whole downloaded texture, with its pivot at the centre.
			gameIcon.sprite = Sprite.Create(nsIconTex, new Rect(0, 0, nsIconTex.width, nsIconTex.height), new Vector2(0.5f, 0.5f));
			gameName.text = Skorepina.Social.Server.NewGame.Data.name;
			gameDescription.text = Skorepina.Social.Server.NewGame.Data.description;
			gameLinkButtonText.text = Skorepina.Social.Server.NewGame.Data.link_title;
			gameLinkRewardText.text = "" + Skorepina.Social.Server.NewGame.Data.rewardTier * rewardMultiplier;
			gameLinkRewardGO.SetActive(Skorepina.Social.Server.NewGame.Data.useReward);

			gamePanel.SetActive(true);
		}

		private void HideNewGame()
		{
			gamePanel.SetActive(false);
		}

		public void NewGameLinkTapped()
		{
			// Opens the store link and then saves the version as resolved, so the ad is not shown
			// again. It then hides the panel and credits gems when useReward is set.
			Skorepina.Social.Server.NewGame.OpenNewGameLink();
			Skorepina.Social.Server.NewGame.SetCurrentNewGameAsResolved();

			HideNewGame();

			if (Skorepina.Social.Server.NewGame.Data.useReward)
			{
				Skorepina.Currency.Gems.Amount += Skorepina.Social.Server.NewGame.Data.rewardTier * rewardMultiplier;
			}
		}

		public void NewGameCancelTapped()
		{
			// Hides without resolving, so the stored version is unchanged.
			HideNewGame();
		}

		private void ShowMessage()
		{
			Messenger.MessageData data = Skorepina.Social.Server.MessageReceiver.CurrentMessenger.Data;
			messageSubject.text = data.subject;
			messageBody.text = data.body;

			// Linked messages show the link and cancel buttons; plain ones show only Got It. In
			// both cases the reward badge appears only when useReward is set.
			if (data.useLink)
			{
				messageLinkButton.SetActive(true);
				messageGotItButton.SetActive(false);
				messageCancelButton.SetActive(true);


				messageLinkButtonText.text = data.link_title;
				messageLinkButtonReward.SetActive(data.useReward);
				messageLinkButtonRewardPrice.text = "" + data.rewardTier * rewardMultiplier;
			}
			else
			{
				messageLinkButton.SetActive(false);
				messageGotItButton.SetActive(true);
				messageCancelButton.SetActive(false);


				messageGotItButtonReward.SetActive(data.useReward);
				messageGotItButtonRewardPrice.text = "" + data.rewardTier * rewardMultiplier;
			}

			messagePanel.SetActive(true);
		}

		private void HideMessage()
		{
			messagePanel.SetActive(false);
		}

		public void MessageLinkTapped()
		{
			// Stores the version as resolved before anything else. The link opens only when
			// useLink is set, and gems are credited only when useReward is set.
			Skorepina.Social.Server.MessageReceiver.CurrentMessenger.SetCurrentMessageAsResolved();

			HideMessage();

			if (Skorepina.Social.Server.MessageReceiver.CurrentMessenger.Data.useLink)
			{
				Skorepina.Social.Server.MessageReceiver.CurrentMessenger.OpenMessageLink();
			}

			if (Skorepina.Social.Server.MessageReceiver.CurrentMessenger.Data.useReward)
			{
				Skorepina.Currency.Gems.Amount += Skorepina.Social.Server.MessageReceiver.CurrentMessenger.Data.rewardTier * rewardMultiplier;
			}
		}

		public void MessageGotItTapped()
		{
			// Same resolution and reward path as the link button; with useLink false, no link
			// opens.
			MessageLinkTapped();
		}

		public void MessageCancelTapped()
		{
			// Closes without resolving, so the stored version is unchanged.
			HideMessage();
		}
		
	}
}
