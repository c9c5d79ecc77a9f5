/*
 * Tracks a daily and an overall float total per GameObject as ObscuredFloat values, stored through
 * Saver.Skorepina under "Stats." plus the object's name. Each accessor and mutator loads lazily on
 * first use, and each change saves both totals.
 */
using UnityEngine;

public class Stat_Float : MonoBehaviour 
{
	bool initialized = false;

	CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value_daily = 0f;
	CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value_overall = 0f;

	public float Daily { get { Initialize(); return value_daily; } }
	public float Overall { get { Initialize(); return value_overall; } }
	
	private void Initialize()
	{
		if (!initialized) 
		{
			// The flag is set before Load, so loading happens once.
			initialized = true;
			Load();
		}
	}


	public void Add(float amount)
	{
		Initialize();

		value_daily += amount;
		value_overall += amount;			

		Save();
	}


	//RECEIVER
	void SM_ResetDaily()
	{
		// Loading first stops Save from overwriting the stored overall total with an unloaded
		// zero.
		Initialize();
				
		value_daily = 0f;
		Save();
	}

	//RECEIVER
	void SM_ResetOverAll()
	{
		Initialize();

		value_overall = 0f;
		Save();
	}

	//---------------------------------------------------------------------------
	
	void Save()
	{
		// Keys use the GameObject name, so objects with the same name share totals.
		BrivaVia.Skorepina.Saver.Skorepina.Save<float>(value_daily, "Stats." + this.gameObject.name + ".daily");
		BrivaVia.Skorepina.Saver.Skorepina.Save<float>(value_overall, "Stats." + this.gameObject.name + ".overall");
	}
	
	void Load()
	{
		string tag_daily = "Stats." + this.gameObject.name + ".daily";
		
		if (BrivaVia.Skorepina.Saver.Skorepina.Exists(tag_daily))
		{
			value_daily = BrivaVia.Skorepina.Saver.Skorepina.Load<float>(tag_daily);		
		}
		
		string tag_overall = "Stats." + this.gameObject.name + ".overall";
		
		if (BrivaVia.Skorepina.Saver.Skorepina.Exists(tag_overall))
		{
			value_overall = BrivaVia.Skorepina.Saver.Skorepina.Load<float>(tag_overall);		
		}
	} 
}
