/*
 * Shows an item's level as stars: StarsAmount turns on the first N filled stars and
 * StartsMaxAmount the first N background stars, each hiding the rest of its list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipLevelPanel : MonoBehaviour {

	public GameObject Stars_GO;
	public List<GameObject> StarsList = new List<GameObject> ();
	public List<GameObject> StarsList_Back = new List<GameObject> ();

	private int starsAmount;

	private int startsMaxAmount;

	public int StarsAmount {
		get {return this.starsAmount;}
		set { 
			this.starsAmount = value;
			// A value of 2 shows the stars at indices 0 and 1. Zero or a negative value hides them
			// all, and a value past the list count shows them all.
			for(int i = 0; i < StarsList.Count; i++){
				StarsList[i].SetActive(i < this.starsAmount);
			}
		}
	}
	public int StartsMaxAmount {
		get {return this.startsMaxAmount;}
		set { 
			this.startsMaxAmount = value;
			for(int i = 0; i < StarsList_Back.Count; i++){
				StarsList_Back[i].SetActive(i < this.startsMaxAmount);
			}
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
