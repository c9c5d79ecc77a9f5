/*
 * Holds each enemy type's power cost and the reward tables, uses them to roll enemies and rewards
 * for encounters, and records the outcome when a dungeon or encounter ends. Start fills the power
 * dictionary and every reward list once. Until it has run, the lookups and rolls below find
 * nothing and return -1, NONE, empty lists or null. GetRandomEnemies spends a power budget on
 * random enemies, and GetReward turns a power budget into one sized reward through
 * GetRewardByPower. The two end-of-play methods count kills into the player's kill table, report
 * hunted kills to MonsterHunt and save the table to PlayFab under a key chosen by hero type.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class UtilsManager : MonoBehaviour
{
	private static UtilsManager _instance;
	public static UtilsManager instance
	{
		get
		{
			// The scene search runs only while no instance is cached. If no UtilsManager exists in
			// the scene, this returns null and searches again on every access.
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<UtilsManager>() as UtilsManager;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Power cost of each enemy type, filled in Start. It is the only source for EnemyPower and for
	/// the budget checks in GetEnemyByPower and GetRandomEnemies.
	/// </summary>
	private Dictionary<PrefabManager.HERO_TYPE, int> EnemyPowerList = new Dictionary<PrefabManager.HERO_TYPE, int>();

	/// <summary>
	/// Candidates for GetRewardByPower when chestsOnly is false. An entry's RewardToPowerRatio is
	/// the least power that makes it eligible, and its RewardProbability is its threshold in the
	/// roulette there.
	/// </summary>
	public List<EncounterReward> RewardsList = new List<EncounterReward>();

	/// <summary>
	/// Used instead of RewardsList when chestsOnly is true. GetReward charges a picked chest
	/// exactly its RewardToPowerRatio.
	/// </summary>
	public List<EncounterReward> RewardsList_Chests = new List<EncounterReward>();

	/// <summary>
	/// Chest content pools built in Start by repeating entries, so each type's share of a list is
	/// its repeat count over the list's total.
	/// </summary>
	public List<EncounterReward> RewardSet_TreasureChest_Wooden = new List<EncounterReward>();
	public List<EncounterReward> RewardSet_TreasureChest_Iron = new List<EncounterReward>();
	public List<EncounterReward> RewardSet_TreasureChest_Silver = new List<EncounterReward>();
	public List<EncounterReward> RewardSet_TreasureChest_Golden = new List<EncounterReward>();
	public List<EncounterReward> RewardSet_TreasureChest_Mythril = new List<EncounterReward>();

	/// <summary>
	/// Enemy types killed during the current multiplayer dungeon. PlayerEndsDungeon turns them into
	/// kill counts and then empties the list.
	/// </summary>
	public List<PrefabManager.HERO_TYPE> EnemyList_MultiplayerKilled = new List<PrefabManager.HERO_TYPE>();

	void Update()
	{
	}	
		
	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so each enemy type may be registered only once
	/// here. The reward lists below accept repeats, and the chest pools rely on that.
	/// </summary>
	void Start ()
	{
		//setup list of enemies power
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON, 35);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE, 70);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.OGRE, 150);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON_WARRIOR, 90);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.OGRE_BERSERKER, 175);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH, 250);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER, 290);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE, 215);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD, 350);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD, 400);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD, 165);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.OGRE_EXECUTIONER, 550);
		EnemyPowerList.Add(PrefabManager.HERO_TYPE.SKELETON_NECROMANCER, 420);
			
		//prepare list of rewards
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 2, 500));
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, 100, 260));		
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, 150, 200));
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GEMS, 200, 110));			
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, 250, 100));		
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE, 300, 40));
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE, 600, 25));
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 500, 25));
		RewardsList.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_RUBY, 1500, 5));


		// The chest candidates are ordered by rising threshold, which matters because
		// GetRewardByPower keeps the last passing entry in list order.
		RewardsList_Chests.Add (new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 50, 200));
		RewardsList_Chests.Add (new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 500, 200));
		RewardsList_Chests.Add (new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1000, 100));
		RewardsList_Chests.Add (new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, 1500, 50));
		RewardsList_Chests.Add (new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, 2250, 10));


		// Random.Range with int arguments excludes the upper bound, so gold here is 50 to 149 and
		// each Range(1,2) below always gives 1. Every amount is rolled once, here, and stays fixed
		// on its entry for the session. The wooden pool totals 1001 entries: 430 gold, 300 common
		// spells, 200 coal, 50 common items, 20 iron and 1 uncommon item.
		for(int i = 0; i < 430; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, UnityEngine.Random.Range(50,150)));
		}
			
		for(int i = 0; i < 300; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, UnityEngine.Random.Range(1,2)));
		}

		for(int i = 0; i < 200; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, UnityEngine.Random.Range(1,2)));
		}

		for(int i = 0; i < 50; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_COMMON, 1));

		}

		for(int i = 0; i < 20; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, 1));
		}


		for(int i = 0; i < 1; i ++)
		{
			RewardSet_TreasureChest_Wooden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_UNCOMMON, 1));

		}



		// The iron pool totals 1226 entries. Gold makes up 408 of them and a rare item only 1.
		for(int i = 0; i < 408; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, UnityEngine.Random.Range(100,250)));
		}
		for(int i = 0; i < 300; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, UnityEngine.Random.Range(1,3)));
		}
		for(int i = 0; i < 200; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, UnityEngine.Random.Range(2,3)));
		}
		for(int i = 0; i < 150; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, UnityEngine.Random.Range(1,2)));
		}
		for(int i = 0; i < 100; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_COMMON, 1));

		}
		for(int i = 0; i < 25; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_UNCOMMON, 1));

		}
		for(int i = 0; i < 22; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, 1));
		}
		for(int i = 0; i < 20; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 1));

		}
		for(int i = 0; i < 1; i ++)
		{
			RewardSet_TreasureChest_Iron.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_RARE, 1));

		}

		// The silver pool totals 976 entries, with a single epic item among them.
		for(int i = 0; i < 325; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, UnityEngine.Random.Range(300,450)));
		}
		for(int i = 0; i < 190; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON,  UnityEngine.Random.Range(2,4)));
		}
		for(int i = 0; i < 140; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON,  UnityEngine.Random.Range(2,3)));
		}
		for(int i = 0; i < 95; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, UnityEngine.Random.Range(3,5)));
		}
		for(int i = 0; i < 65; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_UNCOMMON, 1));

		}
		for(int i = 0; i < 75; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, UnityEngine.Random.Range(1,2)));
		}
		for(int i = 0; i < 50; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, UnityEngine.Random.Range(1,2)));
		}
		for(int i = 0; i < 25; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_RARE, 1));

		}
		for(int i = 0; i < 5; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_RUBY, 1));
		}
		for(int i = 0; i < 5; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE, 1));
		}
		for(int i = 0; i < 1; i ++)
		{
			RewardSet_TreasureChest_Silver.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_EPIC, 1));

		}


		// The golden pool totals 965 entries and, unlike the lower tiers, holds no common spells
		// or coal.
		for(int i = 0; i < 340; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, UnityEngine.Random.Range(500,750)));
		}
		for(int i = 0; i < 150; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON,  UnityEngine.Random.Range(1,3)));
		}
		for(int i = 0; i < 150; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER,  UnityEngine.Random.Range(2,3)));
		}
		for(int i = 0; i < 115; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, UnityEngine.Random.Range(3,5)));
		}
		for(int i = 0; i < 90; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_RARE, 1));

		}
		for(int i = 0; i < 75; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_RUBY, UnityEngine.Random.Range(1,2)));
		}

		for(int i = 0; i < 25; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE, 1));

		}
		for(int i = 0; i < 20; i ++)
		{
			RewardSet_TreasureChest_Golden.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_EPIC, 1));

		}



		// The mythril pool totals 1010 entries. Gold is drawn from 1000 to 1999, and legendary
		// items take 15 entries.
		for(int i = 0; i < 455; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, UnityEngine.Random.Range(1000,2000)));
		}
		for(int i = 0; i < 190; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE,  UnityEngine.Random.Range(1,2)));
		}
		for(int i = 0; i < 150; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER,UnityEngine.Random.Range(4,6)));
		}
		for(int i = 0; i < 125; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.VC_RUBY,  UnityEngine.Random.Range(2,4)));
		}

		for(int i = 0; i < 55; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_EPIC, 1));

		}
		for(int i = 0; i < 20; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_EPIC, 1));

		}
		for(int i = 0; i < 15; i ++)
		{
			RewardSet_TreasureChest_Mythril.Add (new EncounterReward(EncounterReward.REWARD_TYPE.ITEM_LEGENDARY, 1));

		}
			
	
	}

	/// <summary>
	/// Returns -1 for any type not registered in Start, so callers must read a negative result as
	/// unknown, not as a cost.
	/// </summary>
	public int EnemyPower(PrefabManager.HERO_TYPE enemyType)
	{
		if(EnemyPowerList.ContainsKey(enemyType))
			return EnemyPowerList[enemyType];
		else
			return -1;
	}

	/// <summary>
	/// Picks uniformly among every registered enemy whose power is at most maxPower, by drawing an
	/// index into a list made from the dictionary keys. Returns HERO_TYPE.NONE when nothing
	/// qualifies; for example, maxPower 30 is below the cheapest cost of 35.
	/// </summary>
	public PrefabManager.HERO_TYPE GetEnemyByPower(int maxPower, List<PrefabManager.HERO_TYPE>allowedEnemies)
	{
		Dictionary<PrefabManager.HERO_TYPE, int> pickFromList = new Dictionary<PrefabManager.HERO_TYPE, int>();
		foreach(KeyValuePair<PrefabManager.HERO_TYPE, int> go in EnemyPowerList)
		{
			if(go.Value <=maxPower)
				pickFromList.Add(go.Key, go.Value);
		}

		if( pickFromList.Count>0)
		{
			int i = UnityEngine.Random.Range(0, pickFromList.Count);

			List<PrefabManager.HERO_TYPE> tempList = new List <PrefabManager.HERO_TYPE>(pickFromList.Keys);

			return tempList[i];
		}
		else
		{
			return PrefabManager.HERO_TYPE.NONE;
		}
	}

	/// <summary>
	/// Fills a power budget with random enemies drawn from allowedEnemies, allowing repeats.
	/// currentPool tracks what has been spent, and powerPool - currentPool is what is left.
	/// </summary>
	public List<PrefabManager.HERO_TYPE> GetRandomEnemies(List<PrefabManager.HERO_TYPE>allowedEnemies, int powerPool, int maxNumber)
	{

		int currentPool =0;	
		List<PrefabManager.HERO_TYPE> listOfChoosenEnemies = new List<PrefabManager.HERO_TYPE>();

		List<PrefabManager.HERO_TYPE> tempAllowedEnemies = new List<PrefabManager.HERO_TYPE>();
		PrefabManager.HERO_TYPE tempChoosenEnemy;


		//populate allowed enemies
		foreach(KeyValuePair<PrefabManager.HERO_TYPE, int> go in EnemyPowerList)
		{
			// Both tests are needed. The type must be allowed, and it must fit the whole budget,
			// since a type costing more than powerPool could never be added.
			if(go.Value <=powerPool && allowedEnemies.Contains(go.Key))
				tempAllowedEnemies.Add(go.Key);
		}


		Debug.Log("allowedEnemiesList: " + tempAllowedEnemies.Count);

		// Each pass either adds one enemy or drops one candidate that no longer fits, so passes
		// spent on drops still count toward maxNumber. Worked example: budget 200 with SKELETON
		// (35) and OGRE (150) allowed and maxNumber 3. OGRE is added (150 spent), OGRE is drawn
		// again and dropped because 150 > 50, and SKELETON is added, giving [OGRE, SKELETON] at
		// 185.
		for(int i = 0; i < maxNumber; i++)
		{
			if(tempAllowedEnemies.Count>0)
			{
				int rand = UnityEngine.Random.Range(0, tempAllowedEnemies.Count);

				tempChoosenEnemy =  tempAllowedEnemies[rand];


				// A type stays a candidate, and can be picked again, until its cost exceeds the
				// budget left.
				if(EnemyPowerList[tempChoosenEnemy] > (powerPool - currentPool))
				{
					tempAllowedEnemies.Remove(tempChoosenEnemy);
				
				}
				else
				{
					currentPool += EnemyPowerList[tempChoosenEnemy];
					listOfChoosenEnemies.Add(tempChoosenEnemy);
				}				
			}
			else
			{
				// Returns early once every candidate has been dropped, even if passes remain.
				Debug.Log("listOfChoosenEnemies: " + listOfChoosenEnemies.Count);
				return listOfChoosenEnemies;
			}
		}

		Debug.Log("listOfChoosenEnemies: " + listOfChoosenEnemies.Count);
		return listOfChoosenEnemies;

	}

	/// <summary>
	/// Rolls one reward template from the chosen list using a roulette limited to what the power
	/// can afford. It returns null when nothing is affordable, and GetReward passes that null on.
	/// </summary>
	public EncounterReward GetRewardByPower(int availablePower, bool chestsOnly = false)
	{
		int maxRoullette = 0;
	
		//limit for current power
		List<EncounterReward> tempList = new List<EncounterReward>();

		//get temp copy of rewards list		
		List<EncounterReward> rewardsList = null;
		// The list constructor copies references, so filtering works on a new list while the
		// entries themselves stay the shared objects in the field.
		if(!chestsOnly)
		{
			rewardsList = new List<EncounterReward>(RewardsList);
		}
		else
		{
			rewardsList = new List<EncounterReward>(RewardsList_Chests);
		}

		//remove any rewards which require more power
		foreach(EncounterReward go in rewardsList)
		{
			// The roulette range becomes the largest RewardProbability among eligible entries,
			// truncated to int.
			if(go.RewardToPowerRatio <= availablePower)
			{
				tempList.Add(go);

				if(maxRoullette < go.RewardProbability)
					maxRoullette =(int) go.RewardProbability;
			}
		}

		if(tempList.Count <= 0)
		{
			return null;
		}
		else
		{
			// Every eligible entry whose probability is above the roll overwrites the pick, so the
			// last such entry in list order wins. For probabilities 500, 260, 200, 110, 100 in
			// that order: a roll of 150 passes the first three and picks the third, a roll of 50
			// picks the fifth, and a roll of 400 picks only the first. The entry holding the
			// maximum passes any roll, so a pick is made whenever that maximum is positive.
			int roullette = UnityEngine.Random.Range(0, maxRoullette);

			
			EncounterReward pickedReward = null;

			foreach(EncounterReward go in tempList)
			{
				if(roullette < go.RewardProbability)
				{
					pickedReward = go;
				}
			}

			//check if new recipe should be given		
			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_COMMON )
			{
				// An item of a rarity for which PlayerManagerCM reports no recipe left is swapped
				// for a newly built gold reward. The checks below repeat this for each higher
				// rarity. A swap turns the pick into gold, so at most one of them fires.
				Debug.Log("je to common item recept");
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.COMMON))
				{
					Debug.Log("Dosly recepty");
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}
			
			
			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_UNCOMMON )
			{
				
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.UNCOMMON))
				{
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}			
			
			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_RARE )
			{
				
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.RARE))
				{
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}	

			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_EPIC )
			{
				
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.EPIC))
				{
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}						
			
			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_LEGENDARY )
			{
				
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.LEGENDARY))
				{
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}					

			if(pickedReward.RewardType == EncounterReward.REWARD_TYPE.ITEM_MYTHICAL )
			{
				
				if(!PlayerManagerCM.instance.IsAnyRecipeAvailable(PrefabManager.RARITY.MYTHICAL))
				{
					pickedReward = new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1, 300);
				}
			}					

			return pickedReward;
		}
	}

	/// <summary>
	/// Turns the rolled template into a new reward with a concrete Amount and the power it
	/// consumes. The template entries themselves are left unchanged.
	/// </summary>
	public EncounterReward GetReward(int availablePower, bool chestsOnly = false)
	{
		EncounterReward tempReward = GetRewardByPower(availablePower, chestsOnly);

		// Built before the null check. Types that reach the default branch return this object with
		// only what the parameterless constructor sets.
		EncounterReward reward = new EncounterReward();

		if(tempReward == null)
			return null;

		switch(tempReward.RewardType)
		{
			case EncounterReward.REWARD_TYPE.VC_GOLD:
			case EncounterReward.REWARD_TYPE.VC_GEMS:
			case EncounterReward.REWARD_TYPE.SPELL_COMMON:
			case EncounterReward.REWARD_TYPE.SPELL_UNCOMMON:
			case EncounterReward.REWARD_TYPE.SPELL_RARE:
			case EncounterReward.REWARD_TYPE.SPELL_EPIC:
			case EncounterReward.REWARD_TYPE.VC_COAL:
			case EncounterReward.REWARD_TYPE.VC_IRON:
			case EncounterReward.REWARD_TYPE.VC_SILVER:
			case EncounterReward.REWARD_TYPE.VC_RUBY:
				// maxAmount is the budget over the ratio, rounded up and capped at 5. The divisor
				// is drawn from 1 to maxAmount with the float overload, because maxAmount is a
				// float. Worked example: power 400 and ratio 100 give maxAmount 4. A divisor of 2
				// gives Amount 4/2 = 2 and ConsumnedPower 400/2 = 200, while a divisor of 1 spends
				// the whole budget on Amount 4.
				float maxAmount = Mathf.CeilToInt( (float)availablePower / (float)tempReward.RewardToPowerRatio);
				if(maxAmount > 5)
					maxAmount =5;
				
				float amount = UnityEngine.Random.Range(1, maxAmount);
				
				float tempReward_Amounts = (float)availablePower / (float)tempReward.RewardToPowerRatio;
				float tempReward_PowerCost  = availablePower;
				
				tempReward_Amounts = tempReward_Amounts / (float)amount;
				tempReward_PowerCost = tempReward_PowerCost / (float)amount;
				
				reward.Amount =Mathf.RoundToInt( tempReward_Amounts); 
				reward.ConsumnedPower =Mathf.RoundToInt( tempReward_PowerCost);;
				reward.RewardType = tempReward.RewardType;

				// These floors keep Amount at least 1 and fall back to charging the full budget if
				// the rounded cost is not positive.
				if(reward.Amount <=0)
					reward.Amount =1;

				if(reward.ConsumnedPower <=0)
					reward.ConsumnedPower = availablePower;
				
				break;

			case EncounterReward.REWARD_TYPE.ITEM_COMMON:
			case EncounterReward.REWARD_TYPE.ITEM_UNCOMMON:
				
				// Common and uncommon items always come as a single item and use up the whole
				// budget.
				reward.Amount =1;
				reward.ConsumnedPower = availablePower;
				reward.RewardType = tempReward.RewardType;

				break;

			case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
			case EncounterReward.REWARD_TYPE.CHEST_IRON:
			case EncounterReward.REWARD_TYPE.CHEST_SILVER:
			case EncounterReward.REWARD_TYPE.CHEST_GOLD:
			case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:

				// A chest costs exactly its ratio, not the budget. For a budget of 800 and a chest
				// ratio of 500, the caller is charged 500 and keeps the rest.
				reward.Amount =1;
				reward.ConsumnedPower = tempReward.RewardToPowerRatio;
				reward.RewardType = tempReward.RewardType;
				
				break;
			default:
				break;
		}


		return reward;
	}

	public void PlayerEndsDungeon()
	{
		// The three boss dungeon types give their reward through the matching banner. Any other
		// type shows the dungeon wheel only when StageNumber is at least 2, passing StageNumber -
		// 1 as the stage reached.
		if(MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1)
		{
			GUIManagerCM.instance.MultiplayerWindow.Boss_1_Normal_Banner.GiveRewardForBossDefeat();
		}
		else if(MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1)
		{
			GUIManagerCM.instance.MultiplayerWindow.Boss_1_Medium_Banner.GiveRewardForBossDefeat();
		}
		else if(MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1)
		{
			GUIManagerCM.instance.MultiplayerWindow.Boss_1_Hard_Banner.GiveRewardForBossDefeat();
		}
		else
		{
			//check if player went to next levels
			if(CombatManager.instance.LevelProgress.StageNumber -1 > 0)
				GUIManagerCM.instance.DungeonWheelWindow.ShowDungeonWheel(MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType, CombatManager.instance.LevelProgress.StageNumber -1);
		}
		// This reset must follow the branches above, which still read the joined type and stage
		// number. Done earlier, it would lead to no boss reward and no wheel, since stage 0 - 1 is
		// not above 0.
		MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType = EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL;
		CombatManager.instance.LevelProgress.StageNumber =0;

		//log kills
		int tempHuntedEnemyCounter =0;
		// When no kills were recorded, nothing is counted, reported to MonsterHunt or saved.
		if(EnemyList_MultiplayerKilled.Count > 0)
		{

			foreach(PrefabManager.HERO_TYPE go in EnemyList_MultiplayerKilled)
			{
					// A kill-table row holds the enemy type id at index 0 and its count at index
					// 1. A known type has its count raised, and an unknown one gets a new row
					// starting at 1, so three kills of one type end as a single row with count 3.
					List<ObscuredInt> tempList = PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)go);
					if(tempList!= null)
					{
						//if it is already in the dictionary, just increment counter
						tempList[1]++;
					}
					else
					{
						//if not in the dictionary, add it
						List<ObscuredInt> tempList1 = new List<ObscuredInt>();
						tempList1.Add((int)go);
						tempList1.Add(1);
						PlayerManagerCM.instance.EnemiesKilled_Current.GetItems_List().Add(tempList1);
					}

					//check todays hunted enemy
					if(go == MonsterHunt.GetTodaysEnemyToHunt())
					{
						tempHuntedEnemyCounter ++;
					}
			}
			// Called once with the total for the whole dungeon, even when that total is 0.
			MonsterHunt.HuntedEnemyKilled(tempHuntedEnemyCounter);
			
			// Emptying the list here keeps these kills from being counted again at the next
			// dungeon end.
			EnemyList_MultiplayerKilled.Clear();

			//save to playfab
			if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
			{
				// Saved under a per-class key. Any hero type other than these three changes the
				// table in memory but saves nothing.
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Warrior", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}
			else if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Mage", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}
			else if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Priest", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}

		}
	}

	/// <summary>
	/// Audio is reset on every call, but counting, rewards and map updates run only when a
	/// single-player encounter is won.
	/// </summary>
	public void PlayerEndsEncounter(bool isVictorious)
	{
		AudioManager.instance.SetNormal(0.5f);

		Debug.Log("PlayerEndsEncounter prisel :  " + isVictorious);

		int tempHuntedEnemyCounter =0;
		//if player has won
		if(!PlayerManagerCM.instance.IsPlayingMultiplayerGame 
		   && isVictorious)
		{
			// Kills are counted from the current encounter's enemy list in the same way
			// PlayerEndsDungeon counts multiplayer kills. This list is not emptied here.
			foreach(PrefabManager.HERO_TYPE go in GUIManagerCM.instance.SinglePlayerMapWindow.EnemyList_CurrentEncounter)
			{
					List<ObscuredInt> tempList = PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)go);
					if(tempList!= null)
					{
						//if it is already in the dictionary, just increment counter
						tempList[1]++;
					}
					else
					{
						//if not in the dictionary, add it
						List<ObscuredInt> tempList1 = new List<ObscuredInt>();
						tempList1.Add((int)go);
						tempList1.Add(1);
						PlayerManagerCM.instance.EnemiesKilled_Current.GetItems_List().Add(tempList1);
					}

					//check todays hunted enemy
					if(go == MonsterHunt.GetTodaysEnemyToHunt())
					{
						tempHuntedEnemyCounter ++;
					}
			}
			MonsterHunt.HuntedEnemyKilled(tempHuntedEnemyCounter);

			//save to playfab
			if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Warrior", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}
			else if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Mage", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}
			else if(PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfab("EnemiesKilled_Priest", PlayerManagerCM.instance.EnemiesKilled_Current.Items_string);
			}

			//if single player, give rewards
			foreach(EncounterReward go in GUIManagerCM.instance.SinglePlayerMapWindow.RewardList_CurrentEncounter)
			{
				// Each reward rolled for this encounter is granted with its stored type and
				// Amount.
				PlayerManagerCM.instance.GiveReward(go.RewardType, go.Amount);
			}
		
		// These calls sit inside the victory branch, so a loss or a multiplayer game neither marks
		// the encounter finished nor refreshes quest givers.
		GUIManagerCM.instance.ShowRewardsEffect();

		GUIManagerCM.instance.SinglePlayerMapWindow.SaveEncounterFinished();

		GUIManagerCM.instance.SinglePlayerMapWindow.UpdateQuestGivers();

		// A win advances the tutorial only at step 9.
		if(PlayerManagerCM.instance.TutorialProgress == 9)
			TutorialManager.instance.Next ();
		}
	}
	

	/// <summary>
	/// allowedEnemies must not be empty. For an empty list, Random.Range(0, 0) returns 0 and the
	/// indexer throws.
	/// </summary>
	public PrefabManager.HERO_TYPE GetRandomEnemy(List<PrefabManager.HERO_TYPE>allowedEnemies)
	{
		

			PrefabManager.HERO_TYPE retEnemy =allowedEnemies[ UnityEngine.Random.Range(0, allowedEnemies.Count)];

			return retEnemy;
		
	}

	/// <summary>
	/// Builds a HeroEquip from the rows whose index 1 equals 1, passing index 0 and index 2 to
	/// AddEquip. A null input gives null, not an empty HeroEquip.
	/// </summary>
	public HeroEquip SetupHeroEquip(PF_ListWithProps inspectedHeroEquip)
	{
		if(inspectedHeroEquip != null)
		{
			HeroEquip retHeroEquip = new HeroEquip();

			foreach(List<ObscuredInt> go in inspectedHeroEquip.GetItems_List())
			{
				//if it is equiped, add it hero equip
				if(go[1] == 1)
					retHeroEquip.AddEquip((int)go[0],(int) go[2]);
			}

			return retHeroEquip;
		}

		return null;
	}

}
