using UnityEngine;

/// <summary>
/// Keeps a daily and an overall integer total for one stat, saved under keys built from the
/// GameObject name, so two stats with the same name share storage.
/// </summary>
public class Stat_Int : MonoBehaviour
{
	bool initialized = false;

	CodeStage.AntiCheat.ObscuredTypes.ObscuredInt value_daily = 0;
	CodeStage.AntiCheat.ObscuredTypes.ObscuredInt value_overall = 0;

	public int Daily { get { Initialize(); return value_daily; } }
	public int Overall { get { Initialize(); return value_overall; } }

	private void Initialize()
	{
		if (!initialized)
		{
			initialized = true;
			Load();
		}
	}


	public void Add(int amount)
	{
		Initialize();

		value_daily += amount;
		value_overall += amount;

		Save();
	}


	//RECEIVER
	void SM_ResetDaily()
	{
		Initialize();

		value_daily = 0;
		Save();
	}

	//RECEIVER
	void SM_ResetOverAll()
	{
		Initialize();

		value_overall = 0;
		Save();
	}

	//---------------------------------------------------------------------------

	void Save()
	{
		BrivaVia.Skorepina.Saver.Skorepina.Save<int>(value_daily, "Stats." + this.gameObject.name + ".daily");
		BrivaVia.Skorepina.Saver.Skorepina.Save<int>(value_overall, "Stats." + this.gameObject.name + ".overall");
	}

	void Load()
	{
		string tag_daily = "Stats." + this.gameObject.name + ".daily";

		if (BrivaVia.Skorepina.Saver.Skorepina.Exists(tag_daily))
		{
			value_daily = BrivaVia.Skorepina.Saver.Skorepina.Load<int>(tag_daily);
		}

		string tag_overall = "Stats." + this.gameObject.name + ".overall";

		if (BrivaVia.Skorepina.Saver.Skorepina.Exists(tag_overall))
		{
			value_overall = BrivaVia.Skorepina.Saver.Skorepina.Load<int>(tag_overall);
		}
	}
}
