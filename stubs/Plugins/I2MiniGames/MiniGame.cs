// Stands in for the I2 Mini Games plug-in (I2.MiniGames): a play picks one reward by its Probability weight and raises the game's and the reward's events.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace I2.MiniGames
{
	public class MiniGame : MonoBehaviour
	{
		public List<MiniGame_Reward> mRewards = new List<MiniGame_Reward>();
		public UnityEvent _OnStartPlaying = new UnityEvent();
		public UnityEvent _OnFinishPlaying = new UnityEvent();

		/// <summary>One round: the chance of a reward is its Probability over the sum of all positive weights.</summary>
		public void StartPlay()
		{
			_OnStartPlaying.Invoke();
			MiniGame_Reward won = null;
			float total = 0f;
			foreach (MiniGame_Reward reward in mRewards)
			{
				if (reward.Probability > 0f)
				{
					total += reward.Probability;
				}
			}
			float pick = Random.Range(0f, total);
			foreach (MiniGame_Reward reward in mRewards)
			{
				if (reward.Probability <= 0f)
				{
					continue;
				}
				won = reward;
				pick -= reward.Probability;
				if (pick < 0f)
				{
					break;
				}
			}
			_OnFinishPlaying.Invoke();
			if (won != null)
			{
				won._OnRewarded.Invoke();
			}
		}
	}

	public class MiniGame_Reward : MonoBehaviour
	{
		public float Probability = 1f;
		public UnityEvent _OnRewarded = new UnityEvent();
	}

	public class PrizeWheel_Reward : MiniGame_Reward
	{
	}
}
