/*
 * Chains messengers through their own events. A messenger that reports no message starts the check
 * of the next one, and the first that reports one becomes CurrentMessenger and raises
 * NewMessageDetected. Handlers are attached once, on the first check.
 */
using System;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// Asks its messengers in turn for a new message and stops at the first that has one.
	/// </summary>
	public class MessageReceiver : MonoBehaviour
	{
		public Messenger[] Messengers;

		public event Action NewMessageDetected;

		public Messenger CurrentMessenger { get; private set; }

		private bool initialized = false;
		private int nextMessenger;

		private void Initialize()
		{
			if (!initialized)
			{
				initialized = true;

				foreach (Messenger messenger in Messengers)
				{
					messenger.NewMessageDetected += MessageDetected;
					messenger.NoMessageDetected += CheckNextMessenger;
				}
			}
		}

		public void CheckNewMessages()
		{
			Initialize();

			// Every round restarts at the first messenger; if all report nothing, the round ends
			// without an event.
			nextMessenger = 0;
			CheckNextMessenger();
		}

		private void CheckNextMessenger()
		{
			if (nextMessenger < Messengers.Length)
			{
				Messengers[nextMessenger++].CheckNewMessage();
			}
		}

		private void MessageDetected(Messenger messenger)
		{
			CurrentMessenger = messenger;

			if (NewMessageDetected != null)
				NewMessageDetected();
		}
	}
}
