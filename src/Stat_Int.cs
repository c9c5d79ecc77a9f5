using UnityEngine;

/// <summary>
/// Keeps an overall integer total for one stat, saved under a key built from the GameObject name,
/// so two stats with the same name share storage.
/// </summary>
public class Stat_Int : MonoBehaviour
{
	bool initialized = false;

	CodeStage.AntiCheat.ObscuredTypes.ObscuredInt value_overall = 0;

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

		value_overall += amount;

		Save();
	}

	//---------------------------------------------------------------------------

	void Save()
	{
		BrivaVia.Skorepina.Saver.Skorepina.Save<int>(value_overall, "Stats." + this.gameObject.name + ".overall");
	}

	void Load()
	{
		string tag_overall = "Stats." + this.gameObject.name + ".overall";

		if (BrivaVia.Skorepina.Saver.Skorepina.Exists(tag_overall))
		{
			value_overall = BrivaVia.Skorepina.Saver.Skorepina.Load<int>(tag_overall);
		}
	}
}
