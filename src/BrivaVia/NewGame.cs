/*
 * Decides whether to advertise another game to this player, using a two-part load. A coroutine
 * downloads and parses the JSON game record while PlayFab supplies the last resolved version.
 * TryToCheckNewGameData starts the filter coroutine once both are in. Filters run in the order
 * validity, version, game ID, test mode, platform. Only when all of them pass is the icon
 * downloaded into Data.iconTexture, and NewGameDetected is raised after that download completes.
 * Any failing step raises NoGameDetected instead.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using easy;



using PlayFab;
using PlayFab.Internal;
using PlayFab.ClientModels;

namespace BrivaVia
{
	public class NewGame : MonoBehaviour
	{
		/// <summary>
		/// Identifies the running game; a record whose gameID equals this is filtered and not
		/// advertised.
		/// </summary>
		public string gameID = "CM";
		public string masterUrl = "http://www.studio.example/Skorepina/NewGame/master.txt";


		// ------------------------------- DATA -------------------------------
		private NewGameData data;
		public NewGameData Data
		{
			get
			{
				return data;
			}
			private set
			{
				data = value;
			}
		}

		private bool newGameDataLoaded = false;
		private bool lastResolvedVersionLoaded = false;

		private int lastResolvedVersion = 0;
		/// <summary>
		/// Reading triggers the one-time PlayFab load, and writing stores the value remotely
		/// through Save. UserDataReceived sets the backing field directly, so loading does not
		/// save.
		/// </summary>
		private int LastResolvedVersion
		{
			get
			{
				Initialize();
				return lastResolvedVersion;
			}
			set
			{
				lastResolvedVersion = value;
				Save();
			}
		}
		// ------------------------------- DATA -------------------------------

		private bool initialized = false;

		/// <summary>
		/// Icon URL from the JSON record, fetched only after every filter passes.
		/// </summary>
		private string iconPath;

		/// <summary>
		/// Guards Load so the PlayFab request goes out only when initialized is false.
		/// </summary>
		private void Initialize()
		{
			if (!initialized)
			{
				initialized = true;


				lastResolvedVersionLoaded = false;
				newGameDataLoaded = false;

				Load();
			}
		}


		
		public event Action NewGameDetected;
		public event Action NoGameDetected;

		public void CheckNewGame()
		{
			Initialize();
			StartCoroutine(CheckNewGameCoroutine());
		}

		/// <summary>
		/// An empty response or undecodable text raises NoGameDetected and leaves Data as it was.
		/// </summary>
		private IEnumerator CheckNewGameCoroutine()
		{
			WWW www = new WWW(masterUrl);
			yield return www;

			if (!string.IsNullOrEmpty(www.text))
			{
				bool decodingSuccess = false;
				object jsonObject = JSON.JsonDecode(www.text, ref decodingSuccess);

				if (decodingSuccess)
				{
					Hashtable jsonHash = (Hashtable)jsonObject;

					Data = new NewGameData();
					Data.version = (int) jsonHash["version"];
					Data.valid = (bool) jsonHash["valid"];
					Data.testMode = (bool) jsonHash["testMode"];
					Data.SetTestDevices((ArrayList) jsonHash["testDevices"]);
					Data.gameID = jsonHash["gameID"].ToString();
					Data.name = jsonHash["name"].ToString();
					Data.description = jsonHash["description"].ToString();
					Data.link_title = jsonHash["link_title"].ToString();
					Data.link_iOS = jsonHash["link_iOS"].ToString();
					Data.link_GooglePlay = jsonHash["link_GooglePlay"].ToString();
					Data.link_other = jsonHash["link_other"].ToString();
					Data.useReward = (bool) jsonHash["useReward"];
					Data.rewardTier = (int) jsonHash["rewardTier"];
					Data.SetPlatforms((ArrayList) jsonHash["platforms"]);

					// Kept apart from Data because the texture itself is downloaded later, in
					// CheckNewGameDataCoroutine.
					iconPath = jsonHash["icon"].ToString();


					newGameDataLoaded = true;

					TryToCheckNewGameData();
				}
				else
				{
					Debug.LogWarning("JSON file can not be parsed! Text: " + www.text);

					if(NoGameDetected != null)
						NoGameDetected();
				}
			}
			else
			{
				Debug.LogWarning("Text is null at " + masterUrl);

				if(NoGameDetected != null)
					NoGameDetected();
			}
		}


		/// <summary>
		/// Started as a coroutine because a passing record must wait for its icon download before
		/// listeners are told.
		/// </summary>
		private void TryToCheckNewGameData()
		{
			if (newGameDataLoaded && lastResolvedVersionLoaded)
			{
				StartCoroutine(CheckNewGameDataCoroutine());
			}
		}

		private IEnumerator CheckNewGameDataCoroutine()
		{
			if (Data.valid)
			{
				// Strictly newer only: with 5 resolved, version 6 passes and version 5 is
				// filtered.
				if (LastResolvedVersion < Data.version)
				{
					// Skips records that point at this same game.
					if (!gameID.Equals(Data.gameID))
					{
						if (TestModePass())
						{
							if (PlatformPass())
							{
								// Listeners are told only after this yield returns, so handlers
								// can read iconTexture as soon as they run.
								WWW wwwIcon = new WWW(iconPath);
								yield return wwwIcon;

								Data.iconTexture = wwwIcon.texture;

								if(NewGameDetected != null)
									NewGameDetected();
							}
							else
							{
								Debug.Log("NewGame: Filtered by Platform");

								if(NoGameDetected != null)
									NoGameDetected();
							}
						}
						else
						{
							Debug.Log("NewGame: Filtered by TestMode");

							if(NoGameDetected != null)
								NoGameDetected();
						}
					}
					else
					{
						Debug.Log("NewGame: Filtered by GameID");

						if(NoGameDetected != null)
							NoGameDetected();
					}
				}
				else
				{
					Debug.Log("NewGame: Filtered by version");

					if(NoGameDetected != null)
						NoGameDetected();
				}
				
			}
			else
			{
				Debug.Log("NewGame: Filtered by validity");

				if(NoGameDetected != null)
					NoGameDetected();
			}
		}

		/// <summary>
		/// Exact, case-sensitive match against any listed platform; GetPlatformID returns
		/// "Android", so only records listing that string pass.
		/// </summary>
		private bool PlatformPass()
		{
			string platformID = GetPlatformID();
			foreach (string platform in Data.platforms)
			{
				if (platformID.Equals(platform))
				{
					return true;
				}
			}
			return false;
		}

		private string GetPlatformID()
		{
			return "Android";
		}

		/// <summary>
		/// Non-test records pass for everyone; test records pass only on devices whose unique
		/// identifier is in testDevices.
		/// </summary>
		private bool TestModePass()
		{
			return (!Data.testMode) || (IsThisDeviceTestDevice());
		}

		private bool IsThisDeviceTestDevice()
		{
			string deviceID = SystemInfo.deviceUniqueIdentifier;

			foreach (string testDevice in Data.testDevices)
			{
				if (deviceID.Equals(testDevice))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Saving this version through the setter filters the record on later checks until a higher
		/// version is published.
		/// </summary>
		public void SetCurrentNewGameAsResolved()
		{
			LastResolvedVersion = Data.version;
		}

		public void OpenNewGameLink()
		{
			if (!string.IsNullOrEmpty(GetNewGameLink()))
			{
				Application.OpenURL(GetNewGameLink());
			}
		}

		private string GetNewGameLink()
		{
			return Data.link_GooglePlay;
		}



		public class NewGameData
		{
			public int version;
			public bool valid;
			public bool testMode;
			public string[] testDevices;
			public string gameID;
			public string name;
			public string description;
			public string link_title;
			public string link_iOS;
			public string link_GooglePlay;
			public string link_other;
			public Texture2D iconTexture;
			public bool useReward;
			public int rewardTier;
			public string[] platforms;

			public void SetTestDevices(ArrayList testDevicesArrayList)
			{
				testDevices = new string[testDevicesArrayList.Count];
				for (int i = 0; i < testDevicesArrayList.Count; i++)
				{
					testDevices[i] = testDevicesArrayList[i].ToString();
				}
			}
			public void SetPlatforms(ArrayList platformsArrayList)
			{
				platforms = new string[platformsArrayList.Count];
				for (int i = 0; i < platformsArrayList.Count; i++)
				{
					platforms[i] = platformsArrayList[i].ToString();
				}
			}
		}



		// ---------------------------- SAVING ---------------------

		private void Save()
		{
			UpdateUserDataRequest request = new UpdateUserDataRequest();
			request.Data = new Dictionary<string, string>();
			// One fixed key, unlike Messenger's key, which includes the GameObject name.
			request.Data.Add("Skorepina_NewGame_version", "" + lastResolvedVersion);
			request.Permission = UserDataPermission.Public;
			
			PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
		}

		private void UserDataUpdated(UpdateUserDataResult result)
		{
		}

		private void UserDataUpdateFailed(PlayFabError error)
		{
		}


		private void Load()
		{
			Debug.Log("Load");
			PlayFabClientAPI.GetUserData(new GetUserDataRequest() {
				Keys = new List<string>{"Skorepina_NewGame_version"}
			}, UserDataReceived, UserDataFailed);
		}

		/// <summary>
		/// Without a stored key the version stays 0, so any record with a positive version passes.
		/// The stored text must be an integer, as Save writes it, or int.Parse throws.
		/// </summary>
		private void UserDataReceived(GetUserDataResult result)
		{
			if (result.Data.ContainsKey("Skorepina_NewGame_version"))
			{
				lastResolvedVersion = int.Parse(result.Data["Skorepina_NewGame_version"].Value);
			}

			lastResolvedVersionLoaded = true;
			TryToCheckNewGameData();
		}

		/// <summary>
		/// Raises NoGameDetected; lastResolvedVersionLoaded stays false, so no filter check runs
		/// from this load.
		/// </summary>
		private void UserDataFailed(PlayFabError error)
		{
			Debug.Log("Skorepina_NewGame - UserData failed. Error: " + error.ErrorMessage);

			if(NoGameDetected != null)
				NoGameDetected();
		}

		// ---------------------------- SAVING ---------------------
	}
}
