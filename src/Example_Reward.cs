/*
 * Reports a mini game's reward, picked by index, to listeners as text.
 */
using UnityEngine;
using I2.MiniGames;

public class Example_Reward : MonoBehaviour 
{
	public MiniGame				_Game;
	public UnityEventString 	_OnResult = new UnityEventString();

	public void CollectReward( int Index )
	{
		MiniGame_Reward Reward = _Game.mRewards[Index];
		// Index 2 with a reward named Gold yields "2(Gold)".
		string Result = string.Format("{0}({1})", Index, Reward.name);
		_OnResult.Invoke(Result);


	}
}
