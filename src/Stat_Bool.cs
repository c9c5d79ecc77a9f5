/*
 * Tracks a boolean statistic in two scopes, daily and overall, persisted through Skorepina under
 * keys built from the GameObject name. Values load lazily on first access. SetTrue sets both
 * scopes, each reset method clears one, and every change is saved.
 */
using UnityEngine;

using static BrivaVia.Skorepina.Saver;
using CodeStage.AntiCheat.ObscuredTypes;

public class Stat_Bool : MonoBehaviour
{
	private ObscuredBool value_daily = false;
	public bool Daily
	{
		get
		{
			Initialize();
			return value_daily;
		}
	}
	
	private ObscuredBool value_overall = false;
	public bool Overall
	{
		get
		{
			Initialize();
			return value_overall;
		}
	}
	
	
	private bool initialized = false;
	private void Initialize()
	{
		if (!initialized)
		{
			initialized = true;
			
			Load();
		}
	}



	public void SetTrue()
	{
		Initialize();

		value_daily = true;
		value_overall = true;
		
		Save();
	}
	
	
	void SM_ResetDaily()
	{
		Initialize();
		
		value_daily = false;
		
		Save();
	}
	
	void SM_ResetOverAll()
	{
		Initialize();
		
		value_overall = false;
		
		Save();
	}



	private void Save()
	{
		// Keys depend on gameObject.name, so renaming the object reads and writes different
		// entries.
		Skorepina.Save<bool>(value_daily, "Stats." + gameObject.name + ".daily");
		Skorepina.Save<bool>(value_overall, "Stats." + gameObject.name + ".overall");
	}
	private void Load()
	{
		string daily = "Stats." + gameObject.name + ".daily";
		// A missing key leaves the default false.
		if (Skorepina.Exists(daily))
		{
			this.value_daily = Skorepina.Load<bool>(daily);
		}
		
		string overall = "Stats." + gameObject.name + ".overall";
		if (Skorepina.Exists(overall))
		{
			this.value_overall = Skorepina.Load<bool>(overall);
		}
	}
}
