/*
 * Plays sound effects and music from AudioSources assigned in the inspector, and switches the
 * mixer between snapshots. Callers pick a sound by enum value or by name; the enum overload turns
 * the value into its name and goes through the string switch, so each enum name must match a case
 * label exactly. Main menu and battle music stop each other. The heroic mode plays its track,
 * fades to its snapshot, then a coroutine returns to the normal snapshot after 45 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Audio;

public class AudioManager : MonoBehaviour {

	/// <summary>
	/// Each name here is passed on as a string by ToString, so renaming a value without changing
	/// its case label makes that sound play nothing.
	/// </summary>
	public enum AUDIO_TYPE {CAST_FIREBALL, FIREBALL_IMPACT, CAST_HEAL, HEAL_IMPACT, CAST_MELEE, IMPACT_MELEE,
		CAST_TAUNT, BUFF_CORRUPTION, MESSAGE, MUSIC_MAINMENU, MUSIC_BATTLE, HEROIC_MAIN, TOOLTIP_POP,
		ENEMY_SPEACH, PICK_ITEM, TAKE_HEALTH, ITEM_REWARDED, VICTORY, DUNGEON_OVER, TIME_REDUCED, DEAD, ADD_SPELLBOOK_SPELL, PARTY_FOUND, CAST_STONESKIN, CAST_LAST_STAND, CAST_SPELL_REFLECT,
		CAST_ARCANE_BARAGE, IMPACT_ARACANE_BARAGE, CAST_FROST_NOVA, CAST_MOLTEN_ARMOR, HEARTBEAT, MORTAL_STRIKE_CAST };
	public AudioSource SpawnToken_Audio;
	public AudioSource RemoveToken_Audio;
	public AudioSource Cast_Fireball_Audio;
	public AudioSource Cast_Heal_Audio;
	public AudioSource FireballImpact_Audio;
	public AudioSource HealImpact_Audio;
	public AudioSource MeleeCast_Audio;
	public AudioSource MeleeImpact_Audio;
	public AudioSource TauntCast_Audio;
	public AudioSource BuffCorruption_Audio;
	public AudioSource Message_Audio;
	public AudioSource Music_MainMenu_Audio;
	public AudioSource Music_Battle_Audio;
	public AudioSource Heroic_Main_Audio;
	public AudioSource TooltipPop_Audio;
	public AudioSource EnemySpeach_Audio;
	public AudioSource PickItem_Audio;
	public AudioSource TakeHealth_Audio;
	public AudioSource ItemRewarded_Audio;
	public AudioSource Victory_Audio;
	public AudioSource Dead_Audio;
	public AudioSource DungeonOver_Audio;
	public AudioSource TimeReduced_Audio;
	public AudioSource Add_Spellbook_Spell;
	public AudioSource Party_Found;
	public AudioSource Inventory_ItemEquip_Audio;
	public AudioSource Cast_Stoneskin_Audio;
	public AudioSource Cast_Last_Stand_Audio;
	public AudioSource Cast_SpellReflect_Audio;
	public AudioSource ArcaneBarageCast_Audio;
	public AudioSource ArcaneBarageImpact_Audio;
	public AudioSource FrostNovaCast_Audio;
	public AudioSource MoltenArmorCast_Audio;
	public AudioSource HeartBeat_Audio;
	public AudioSource MortalStrikeCast_Audio;

	public AudioMixer MasterMixer;
	public AudioMixerSnapshot Heroic_Snapshot;
	public AudioMixerSnapshot Normal_Snapshot;
	public AudioMixerSnapshot Low_Snapshot;
	public AudioMixerSnapshot Death_Snapshot;

	private static AudioManager _instance;
	public static AudioManager instance{
		get{
			// The scene is searched only while the cached reference is null, so once a manager is
			// found it is reused; with none in the scene every access searches again and returns
			// null.
			if (_instance == null) _instance = GameObject.FindObjectOfType<AudioManager>();
			return _instance;
		}
	}
	
	/// <summary>
	/// Main menu music starts as soon as this component starts.
	/// </summary>
	void Start(){
		PlayAudio (AUDIO_TYPE.MUSIC_MAINMENU);
	}

	public void PlayAudio(AUDIO_TYPE audioType){
		PlayAudio (audioType.ToString());
	}

	/// <summary>
	/// A name that matches no case falls to default and plays nothing, without any error.
	/// </summary>
	public void PlayAudio(string efectType){
		switch(efectType)
		{
		case "CAST_FIREBALL":
			Cast_Fireball_Audio.Play();
			break;
			
		case "FIREBALL_IMPACT":
			FireballImpact_Audio.Play();
			break;
			
		case "CAST_HEAL":
			Cast_Heal_Audio.Play();
			break;
			
		case "HEAL_IMPACT":
			HealImpact_Audio.Play();
			break;
			
		case "CAST_MELEE":
			MeleeCast_Audio.Play();
			break;
			
		case "IMPACT_MELEE":
			MeleeImpact_Audio.Play();
			break;
			
		case "CAST_TAUNT":
			TauntCast_Audio.Play();
			break;
			
		case "BUFF_CORRUPTION":
			BuffCorruption_Audio.Play();
			break;
			
		case "MESSAGE":
			Message_Audio.Play();
			break;
			
		case "MUSIC_MAINMENU":
			// Battle music is stopped first so the two music tracks never overlap; the battle case
			// does the same the other way round.
			Music_Battle_Audio.Stop();
			Music_MainMenu_Audio.Play();
			break;
			
		case "MUSIC_BATTLE":
			Music_MainMenu_Audio.Stop();
			Music_Battle_Audio.Play();
			break;
			
		case "HEROIC_MAIN":
			Heroic_Main_Audio.Play();
			break;
			
		case "TOOLTIP_POP":
			TooltipPop_Audio.Play();
			break;
			
		case "ENEMY_SPEACH":
			EnemySpeach_Audio.Play();
			break;
			
		case "PICK_ITEM":
			PickItem_Audio.Play();
			break;
			
		case "TAKE_HEALTH":
			TakeHealth_Audio.Play();
			break;
			
		case "ITEM_REWARDED":
			ItemRewarded_Audio.Play();
			break;
			
		case "VICTORY":
			Victory_Audio.Play();
			break;
			
		case "DEAD":
			Dead_Audio.Play();
			break;
			
		case "DUNGEON_OVER":
			DungeonOver_Audio.Play();
			break;
			
		case "TIME_REDUCED":
			TimeReduced_Audio.Play();
			break;
			
		case "ADD_SPELLBOOK_SPELL":
			Add_Spellbook_Spell.Play();
			break;
			
		case "PARTY_FOUND":
			Party_Found.Play();
			break;
			
		case "CAST_STONESKIN":
			Cast_Stoneskin_Audio.Play();
			break;
			
		case "CAST_SPELL_REFLECT":
			Cast_SpellReflect_Audio.Play();
			break;
			
		case "CAST_LAST_STAND":
			Cast_Last_Stand_Audio.Play();
			break;
			
		case "CAST_ARCANE_BARAGE":
			ArcaneBarageCast_Audio.Play();
			break;
			
		// Both spellings play the same source; the enum value IMPACT_ARACANE_BARAGE reaches the
		// second label.
		case "IMPACT_ARCANE_BARAGE":
		case "IMPACT_ARACANE_BARAGE":
			ArcaneBarageImpact_Audio.Play();
			break;
			
		case "CAST_FROST_NOVA":
			FrostNovaCast_Audio.Play();
			break;
			
		case "CAST_MOLTEN_ARMOR":
			MoltenArmorCast_Audio.Play();
			break;
		
		case "HEARTBEAT":
			HeartBeat_Audio.Play();
			break;
			
		case "MORTAL_STRIKE_CAST":
			MortalStrikeCast_Audio.Play();
			break;
			
		default:
			break;
		}//switch
	}

	public void SetLow(){
		// Fades to the low snapshot over one second.
		Low_Snapshot.TransitionTo(1f);
	}

	/// <summary>
	/// The caller sets the fade length; the heroic timer uses 3 seconds.
	/// </summary>
	public void SetNormal(float transitionTime){
		Normal_Snapshot.TransitionTo(transitionTime);
	}

	public void SetDeath(){
		Death_Snapshot.TransitionTo(1f);
	}

	public void SetHeroic(){
				PlayAudio(AUDIO_TYPE.HEROIC_MAIN);
				Heroic_Snapshot.TransitionTo(1f);
				// Each call starts its own timer. Calling this at 0 s and again at 30 s gives
				// fades back to normal at 45 s and at 75 s, so the second heroic period is cut
				// short at 45 s.
				StartCoroutine(Wait(45));
	}

	public void SetMute(bool isMuted){
		if (isMuted) {
				// -80 dB is the mixer's lowest level and sounds silent, while 0 dB is full volume;
				// "MasterVolume" must be an exposed parameter on the mixer.
				MasterMixer.SetFloat("MasterVolume", -80f);
			}
			else {
				MasterMixer.SetFloat("MasterVolume", 0f);			
			}
	}

	void Update () {
	
	}

	private IEnumerator Wait(float timeToWait)
	{
		// WaitForSeconds counts scaled time, so a time scale of 0 holds the heroic snapshot until
		// time resumes.
		yield return new WaitForSeconds(timeToWait);
				
				SetNormal(3f);
	}

}
