/*
 * Coordinates the social checks. CheckNewData asks NewGame first. Only when NewGame reports no
 * game does it ask MessageReceiver for messages, so a game ad takes priority over a message. A
 * detection from either sets a flag and is re-raised as this class's own event.
 */
using UnityEngine;

using System;

namespace BrivaVia
{
	public class SocialServer : MonoBehaviour
	{
		public NewGame NewGame;
		public MessageReceiver MessageReceiver;

		public CustomData CustomData;

		public CodeRedeemer CodeRedeemer;

		public event Action NewGameDetected;
		public event Action NewMessageDetected;



		private bool initialized = false;

		private bool NewSocialServerDataDetected { get; set; }

		private void Initialize()
		{
			if (!initialized)
			{
				// Subscriptions are made only here, once, so repeated CheckNewData calls add no
				// duplicate handlers.
				initialized = true;

				NewSocialServerDataDetected = false;

				NewGame.NewGameDetected += NewGameDetectedHandler;
				NewGame.NoGameDetected += NoGameDetectedHandler;

				MessageReceiver.NewMessageDetected += NewMessageDetectedHandler;
			}
		}

		private void NewGameDetectedHandler()
		{
			NewSocialServerDataDetected = true;

			if(NewGameDetected != null)
				NewGameDetected();
		}

		private void NoGameDetectedHandler()
		{
			MessageReceiver.CheckNewMessages();
		}

		private void NewMessageDetectedHandler()
		{
			NewSocialServerDataDetected = true;

			if(NewMessageDetected != null)
				NewMessageDetected();
		}



		public void CheckNewData()
		{
			Initialize();

			// The flag is never cleared after Initialize. Once anything has been detected, every
			// later call is skipped for this component's lifetime.
			if (NewSocialServerDataDetected)
			{
				Debug.Log("New social server data has been already detected. Skipping this detection.");
			}
			else
			{
				NewGame.CheckNewGame();
				Debug.Log("test");
			}
		}
	}
}
