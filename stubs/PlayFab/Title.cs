// Stand-in for the PlayFab title's server side: accounts, user data, currencies, inventory, statistics and Photon tokens in playfab.json in the data folder; title data, currencies, catalog and news from PlayFab/title.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab.Internal
{
	internal class Account
	{
		public string PlayFabId;
		public List<string> Logins = new List<string>();   // "AndroidDeviceId:<id>"
		public string DisplayName;
		public string FacebookId;
		public string PhotonToken;
		public Dictionary<string, UserDataRecord> Data = new Dictionary<string, UserDataRecord>();
		public Dictionary<string, int> VirtualCurrency = new Dictionary<string, int>();
		public List<ItemInstance> Inventory = new List<ItemInstance>();
		public Dictionary<string, int> Statistics = new Dictionary<string, int>();
	}

	internal class CatalogItem
	{
		public string ItemId;
		public string ItemClass;
		public int? Uses;
		public List<string> ContainerItems;
		public Dictionary<string, int> ContainerCurrencies;
		public bool IsContainer { get { return ContainerItems != null || ContainerCurrencies != null; } }
	}

	internal class TitleFile
	{
		public Dictionary<string, string> TitleData = new Dictionary<string, string>();
		public Dictionary<string, int> VirtualCurrencies = new Dictionary<string, int>();
		public List<CatalogItem> Catalog = new List<CatalogItem>();
		public List<TitleNewsItem> News = new List<TitleNewsItem>();
	}

	internal class SavedState
	{
		public Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
		public List<string> UsedReceipts = new List<string>();
	}

	internal static class Title
	{
		internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true, ReadCommentHandling = JsonCommentHandling.Skip, Converters = { new JsonStringEnumConverter() } };
		static TitleFile config;
		static SavedState state;
		static Dictionary<string, string> saved;   // each account as this process last read or wrote it (JSON)
		static Account player;   // the account this client is logged in to

		internal static TitleFile Config
		{
			get
			{
				if (config == null)
				{
					string file = Path.Combine(AppContext.BaseDirectory, "PlayFab", "title.json");
					if (!File.Exists(file)) throw new FileNotFoundException("PlayFab stand-in: the title file is missing", file);
					config = JsonSerializer.Deserialize<TitleFile>(File.ReadAllText(file), Json);
				}
				return config;
			}
		}

		static string StateFile { get { return Path.Combine(Application.persistentDataPath, "playfab.json"); } }

		/// <summary>The saved state of the data folder, read on first use (again after Forget) and after each Save.</summary>
		internal static SavedState State
		{
			get
			{
				if (state == null)
				{
					state = File.Exists(StateFile) ? JsonSerializer.Deserialize<SavedState>(File.ReadAllText(StateFile), Json) : new SavedState();
					saved = state.Accounts.ToDictionary(a => a.Key, a => JsonSerializer.Serialize(a.Value, Json));
				}
				return state;
			}
		}

		internal static void Forget() { state = null; config = null; player = null; }

		/// <summary>Reads the file again and writes back only the accounts and receipts this process changed, while no other process on the data folder saves: they keep theirs.</summary>
		internal static void Save()
		{
			using (FileStream _ = Lock()) Merge();
		}

		/// <summary>The data folder's save lock: a file that only one process at a time may hold open.</summary>
		static FileStream Lock()
		{
			while (true)
			{
				try { return new FileStream(StateFile + ".lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }
				catch (IOException) { System.Threading.Thread.Sleep(5); }
			}
		}

		static void Merge()
		{
			SavedState mine = State;
			List<Account> changed = mine.Accounts.Values.Where(a => !saved.TryGetValue(a.PlayFabId, out string was) || was != JsonSerializer.Serialize(a, Json)).ToList();
			state = null;
			foreach (Account a in changed)
			{
				State.Accounts[a.PlayFabId] = a;
				saved[a.PlayFabId] = JsonSerializer.Serialize(a, Json);
			}
			State.UsedReceipts = State.UsedReceipts.Union(mine.UsedReceipts).ToList();
			if (player != null) player = State.Accounts[player.PlayFabId];
			if (changed.Count == 0) return;
			string written = StateFile + "." + Environment.ProcessId;   // written whole, then renamed: another process never reads half a file
			File.WriteAllText(written, JsonSerializer.Serialize(State, Json));
			File.Move(written, StateFile, true);
		}

		/// <summary>The logged-in account; the old SDK throws when a call needs a log-in and there is none.</summary>
		internal static Account Me
		{
			get
			{
				if (player == null) throw new InvalidOperationException("Must be logged in to call this method");
				return player;
			}
		}

		internal static string NewId() { return Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant(); }

		internal static void Require(string value, string field)
		{
			if (string.IsNullOrEmpty(value)) throw new PlayFabException(PlayFabErrorCode.InvalidParams, "The " + field + " field is required.", field);
		}

		internal static Account Lookup(string playFabId)
		{
			Account a;
			return playFabId != null && State.Accounts.TryGetValue(playFabId, out a) ? a : null;
		}

		internal static Account Find(string playFabId)
		{
			return Lookup(playFabId) ?? throw new PlayFabException(PlayFabErrorCode.AccountNotFound, "User not found");
		}

		internal static Account Where(Func<Account, bool> match) { return State.Accounts.Values.FirstOrDefault(match); }

		internal static Account Create()
		{
			Account a = new Account { PlayFabId = NewId() };
			foreach (KeyValuePair<string, int> vc in Config.VirtualCurrencies) a.VirtualCurrency[vc.Key] = vc.Value;
			State.Accounts[a.PlayFabId] = a;
			return a;
		}

		internal static LoginResult SignIn(Account a)
		{
			player = a;
			return new LoginResult { PlayFabId = a.PlayFabId };
		}

		internal static UserAccountInfo Info(Account a)
		{
			return new UserAccountInfo
			{
				PlayFabId = a.PlayFabId,
				TitleInfo = new UserTitleInfo { DisplayName = a.DisplayName },
				FacebookInfo = a.FacebookId == null ? null : new UserFacebookInfo(),
			};
		}

		/// <summary>The player's records under the keys asked for (all when none); another player sees only Public ones.</summary>
		internal static Dictionary<string, UserDataRecord> DataOf(Account a, List<string> keys, bool publicOnly)
		{
			return a.Data
				.Where(d => (keys == null || keys.Count == 0 || keys.Contains(d.Key)) && (!publicOnly || d.Value.Permission == UserDataPermission.Public))
				.ToDictionary(d => d.Key, d => Copy(d.Value));
		}

		internal static UserDataRecord Copy(UserDataRecord r) { return new UserDataRecord { Value = r.Value, Permission = r.Permission }; }

		internal static Dictionary<string, int> Balances(Account a)
		{
			return Config.VirtualCurrencies.Keys.ToDictionary(c => c, c => a.VirtualCurrency.TryGetValue(c, out int v) ? v : 0);
		}

		internal static ModifyUserVirtualCurrencyResult Modify(Account a, string code, int amount, bool subtract)
		{
			if (code == null || !Config.VirtualCurrencies.ContainsKey(code)) throw new PlayFabException(PlayFabErrorCode.InvalidVirtualCurrency, "Invalid virtual currency " + code);
			if (amount < 0) throw new PlayFabException(PlayFabErrorCode.InvalidParams, "Amount must not be negative.", "Amount");
			int balance = a.VirtualCurrency.TryGetValue(code, out int v) ? v : 0;
			if (subtract && balance < amount) throw new PlayFabException(PlayFabErrorCode.InsufficientFunds, "Insufficient funds: " + code + " balance is " + balance);
			int next = subtract ? balance - amount : (int)Math.Min((long)balance + amount, int.MaxValue);
			a.VirtualCurrency[code] = next;
			return new ModifyUserVirtualCurrencyResult { BalanceChange = next - balance, Balance = next };
		}

		internal static CatalogItem Catalog(string itemId) { return Config.Catalog.FirstOrDefault(c => c.ItemId == itemId); }

		internal static ItemInstance Grant(Account a, string itemId)
		{
			CatalogItem c = Catalog(itemId) ?? throw new PlayFabException(PlayFabErrorCode.ItemNotFound, "Item " + itemId + " is not in the catalog");
			ItemInstance item = new ItemInstance { ItemId = c.ItemId, ItemInstanceId = NewId(), ItemClass = c.ItemClass, RemainingUses = c.Uses };
			a.Inventory.Add(item);
			return item;
		}

		/// <summary>For the Photon stand-in: true when the token is the last one issued to that player.</summary>
		internal static bool IsPhotonToken(string playFabId, string token)
		{
			Account a = Lookup(playFabId);
			return a != null && a.PhotonToken != null && a.PhotonToken == token;
		}
	}
}
