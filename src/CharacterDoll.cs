/*
 * Holds equipment appearance configs and applies each one whose equipID, cast to int, matches the
 * requested ID, recording it as Current_Appearance.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterDoll : MonoBehaviour {


	public Equip_Appearance Current_Appearance;

	public List<Equip_Appearance> appearanceConfigs = new List<Equip_Appearance>();

	public void ApplyEquipAppereance(int configIDToApply){


		foreach (Equip_Appearance _appear in appearanceConfigs) {
			

			// If nothing matches, Current_Appearance stays unchanged. If several match, all are
			// applied and the last one stays current.
			if ((int)_appear.equipID == configIDToApply) {

				Current_Appearance = _appear;
				_appear.ApplyAppearance ();
			}

		}
	}

}
