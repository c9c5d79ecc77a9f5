/*
 * Decides whether a remote announcement should be shown to this player. CheckNewMessage starts two
 * independent loads. A coroutine downloads the JSON message and parses it into MessageData, while
 * PlayFab user data supplies the last message version this player resolved. Each load calls
 * TryToCheckMessageData when it completes, so the filter chain runs only after both have arrived,
 * whichever finishes last. The chain ends by raising NewMessageDetected with this instance or
 * NoMessageDetected. SetCurrentMessageAsResolved stores the shown version so that message is
 * filtered out on later checks.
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
	public class Messenger : MonoBehaviour
	{
		public string messageUrl = "http://www.studio.example/Skorepina/Messaging/message_all.txt";


		// ------------------------------- DATA -------------------------------
		private MessageData data;
		public MessageData Data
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

		/// <summary>
		/// Both flags must be true before CheckMessageData runs; Initialize clears them before each
		/// reload.
		/// </summary>
		private bool messageDataLoaded = false;
		private bool lastResolvedVersionLoaded = false;

		private int lastResolvedVersion = 0;
		/// <summary>
		/// Reading triggers the one-time PlayFab load, and writing stores the value remotely
		/// through Save. UserDataReceived sets the backing field directly, so loading never writes
		/// back.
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
		/// Guards Load so the PlayFab request is sent once; UserDataFailed clears initialized so a
		/// later call can request it again.
		/// </summary>
		private void Initialize()
		{
			if (!initialized)
			{
				initialized = true;


				lastResolvedVersionLoaded = false;
				messageDataLoaded = false;

				Load();
			}
		}


		
		public event Action<Messenger> NewMessageDetected;
		public event Action NoMessageDetected;

		public void CheckNewMessage()
		{
			Initialize();
			StartCoroutine(CheckNewMessageCoroutine());
		}

		/// <summary>
		/// An empty response, or text the decoder rejects, ends in NoMessageDetected without
		/// touching Data, so Data keeps any earlier message.
		/// </summary>
		private IEnumerator CheckNewMessageCoroutine()
		{
			WWW www = new WWW(messageUrl);
			yield return www;

			if (!string.IsNullOrEmpty(www.text))
			{
				bool decodingSuccess = false;
				object jsonObject = JSON.JsonDecode(www.text, ref decodingSuccess);

				if (decodingSuccess)
				{
					Hashtable jsonHash = (Hashtable)jsonObject;
					
					// Every listed key is read unconditionally, and the casts unbox, so the
					// decoder must have produced exactly int, bool and ArrayList values for these
					// fields.
					Data = new MessageData();
					Data.version = (int) jsonHash["version"];
					Data.valid = (bool) jsonHash["valid"];
					Data.testMode = (bool) jsonHash["testMode"];
					Data.SetTestDevices((ArrayList)jsonHash["testDevices"]);
					Data.subject = jsonHash["subject"].ToString();
					Data.body = jsonHash["body"].ToString();
					Data.useReward = (bool) jsonHash["useReward"];
					Data.rewardTier = (int) jsonHash["rewardTier"];
					Data.useLink = (bool) jsonHash["useLink"];
					Data.link_title = jsonHash["link_title"].ToString();
					Data.link_iOS = jsonHash["link_iOS"].ToString();
					Data.link_GooglePlay = jsonHash["link_GooglePlay"].ToString();
					Data.link_other = jsonHash["link_other"].ToString();
					Data.SetPlatforms((ArrayList) jsonHash["platforms"]);

					messageDataLoaded = true;

					// If the PlayFab load has not returned yet, this does nothing and
					// UserDataReceived runs the check instead.
					TryToCheckMessageData();
				}
				else
				{
					Debug.LogWarning("JSON file can not be parsed! Text: " + www.text);

					if(NoMessageDetected != null)
						NoMessageDetected();
				}
			}
			else
			{
				Debug.LogWarning("Text is null at " + messageUrl);

				if(NoMessageDetected != null)
					NoMessageDetected();
			}
		}


		private void TryToCheckMessageData()
		{
			if (messageDataLoaded && lastResolvedVersionLoaded)
			{
				CheckMessageData();
			}
		}

		/// <summary>
		/// Filters apply in the order validity, version, test mode, platform; the first one that
		/// fails logs its reason and raises NoMessageDetected.
		/// </summary>
		private void CheckMessageData()
		{
			if (Data.valid)
			{
				// Only strictly newer versions pass: with 3 resolved, version 4 is shown, while
				// version 3 or lower is filtered.
				if (LastResolvedVersion < Data.version)
				{
					if (TestModePass())
					{
						if (PlatformPass())
						{
							if(NewMessageDetected != null)
								NewMessageDetected(this);
						}
						else
						{
							Debug.Log("Messanger: Filtered by Platform");

							if(NoMessageDetected != null)
								NoMessageDetected();
						}
					}
					else
					{
						Debug.Log("Messanger: Filtered by TestMode");

						if(NoMessageDetected != null)
							NoMessageDetected();
					}
				}
				else
				{
					Debug.Log("Messanger: Filtered by version");

					if(NoMessageDetected != null)
						NoMessageDetected();
				}

			}
			else
			{
				Debug.Log("Messanger: Filtered by validity");

				if(NoMessageDetected != null)
					NoMessageDetected();
			}
		}

		/// <summary>
		/// Exact, case-sensitive match against any entry; an empty platforms list filters every
		/// device.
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

		/// <summary>
		/// Fixed value, so the platforms list must contain "Android" for a message to pass.
		/// </summary>
		private string GetPlatformID()
		{
			return "Android";
		}

		/// <summary>
		/// With testMode off every device passes; with it on, only devices whose unique identifier
		/// is listed in testDevices pass.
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
		/// Goes through the LastResolvedVersion setter, so it is saved, and any message with this
		/// version or lower is filtered on later checks.
		/// </summary>
		public void SetCurrentMessageAsResolved()
		{
			LastResolvedVersion = Data.version;
		}

		public void OpenMessageLink()
		{
			if (!string.IsNullOrEmpty(GetMessageLink()))
			{
				Application.OpenURL(GetMessageLink());
			}
		}

		/// <summary>
		/// Always the Google Play link; link_iOS and link_other are not read here.
		/// </summary>
		private string GetMessageLink()
		{
			return Data.link_GooglePlay;
		}



		public class MessageData
		{
			public int version;
			public bool valid;
			public bool testMode;
			public string[] testDevices;
			public string subject;
			public string body;
			public bool useReward;
			public int rewardTier;
			public bool useLink;
			public string link_title;
			public string link_iOS;
			public string link_GooglePlay;
			public string link_other;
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
			// The key includes the GameObject name, so separate Messenger objects keep separate
			// resolved versions.
			request.Data.Add("Skorepina_Messenger_" + gameObject.name + "_version", "" + lastResolvedVersion);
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
			PlayFabClientAPI.GetUserData(new GetUserDataRequest() {
				Keys = new List<string>{"Skorepina_Messenger_" + gameObject.name + "_version"}
			}, UserDataReceived, UserDataFailed);
		}

		/// <summary>
		/// A missing key leaves the version at 0, so any message with a positive version passes the
		/// version filter. The stored text must be an integer, as Save writes it, or int.Parse
		/// throws.
		/// </summary>
		private void UserDataReceived(GetUserDataResult result)
		{
			if (result.Data.ContainsKey("Skorepina_Messenger_" + gameObject.name + "_version"))
			{
				lastResolvedVersion = int.Parse(result.Data["Skorepina_Messenger_" + gameObject.name + "_version"].Value);
			}

			lastResolvedVersionLoaded = true;
			TryToCheckMessageData();
		}

		/// <summary>
		/// Resetting initialized makes the next CheckNewMessage request the data again.
		/// lastResolvedVersionLoaded stays false, so no filter check runs from this attempt.
		/// </summary>
		private void UserDataFailed(PlayFabError error)
		{
			Debug.Log("Skorepina_Messenger_" + gameObject.name + " - UserData failed. Error: " + error.ErrorMessage);
			initialized = false;

			if(NoMessageDetected != null)
				NoMessageDetected();
		}
		// ---------------------------- SAVING ---------------------
	}
}
