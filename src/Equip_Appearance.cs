/*
 * Swaps sprites on a set of renderers: ApplyAppearance assigns each Equip_Sprites entry to the
 * Equip_Parts renderer at the same index.
 */
using System.Collections.Generic;
using UnityEngine;

public class Equip_Appearance : MonoBehaviour {


    public PrefabManager.EQUIP_ID equipID;
    public List<SpriteRenderer> Equip_Parts = new List<SpriteRenderer>();
    public List<Sprite> Equip_Sprites = new List<Sprite>();

    public void ApplyAppearance()
    {
        for (int x = 0; x < Equip_Parts.Count; x++)
        {
            // Equip_Sprites must hold at least as many entries as Equip_Parts, or this index goes
            // out of range.
            Equip_Parts[x].sprite = Equip_Sprites[x];
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
