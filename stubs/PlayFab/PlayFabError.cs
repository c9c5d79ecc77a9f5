// Stand-in for the old PlayFab SDK's PlayFabError and PlayFabErrorCode (the codes the game names, and the ones the stand-in title answers).
using System;
using System.Collections.Generic;

namespace PlayFab
{
	public enum PlayFabErrorCode
	{
		Success = 0,
		InvalidParams = 1000,
		AccountNotFound = 1001,
		AccountBanned = 1002,
		EmailAddressNotAvailable = 1006,
		InvalidUsername = 1007,
		InvalidPassword = 1008,
		UsernameNotAvailable = 1009,
		AccountAlreadyLinked = 1011,
		LinkedAccountAlreadyClaimed = 1012,
		InvalidFacebookToken = 1013,
		InvalidContainerItem = 1017,
		ContainerNotOwned = 1018,
		InvalidReceipt = 1021,
		ReceiptAlreadyUsed = 1022,
		ItemNotFound = 1047,
		InvalidVirtualCurrency = 1051,
		NameNotAvailable = 1058,
		InsufficientFunds = 1059,
		NoRemainingUses = 1062,
		JavascriptException = 1099,
	}

	public class PlayFabError
	{
		public int HttpCode;
		public PlayFabErrorCode Error;
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;
	}

	/// <summary>Stand-in only: how the title refuses a call; PlayFabClientAPI turns it into a PlayFabError for the error callback.</summary>
	internal class PlayFabException : Exception
	{
		public readonly PlayFabErrorCode Code;
		public readonly Dictionary<string, List<string>> Details = new Dictionary<string, List<string>>();

		public PlayFabException(PlayFabErrorCode code, string message, string detailKey = null) : base(message)
		{
			Code = code;
			if (detailKey != null) Details[detailKey] = new List<string> { message };
		}

		public PlayFabError ToError()
		{
			return new PlayFabError { HttpCode = 400, Error = Code, ErrorMessage = Message, ErrorDetails = Details };
		}
	}
}
