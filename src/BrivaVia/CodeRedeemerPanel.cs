using System;
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia
{
	/// <summary>
	/// The code entry: redeems the typed code and reports its reward as (type, amount).
	/// </summary>
	public class CodeRedeemerPanel : MonoBehaviour
	{
		public InputField CodeInput;

		public event Action<int, int> OnCodeReward;

		public void RedeemButtonClicked()
		{
			FindObjectOfType<CodeRedeemer>().Redeem(CodeInput.text, CodeRedeemed, CodeFailed);
		}

		private void CodeRedeemed(int type, int amount)
		{
			CodeInput.text = string.Empty;

			if (OnCodeReward != null)
				OnCodeReward(type, amount);
		}

		private void CodeFailed(string message)
		{
			GUIManagerCM.instance.ShowGameMessage(false, message);
		}
	}
}
