using UnityEngine;

/// <summary>
/// Plays a character doll's combat animations. A dead doll plays nothing but its death.
/// </summary>
public class CharacterDollController : MonoBehaviour
{
    public Animation DollAnimation;
    public string Cast_Clip = "Cast";
    public string Attack_Clip = "Attack";
    public string Hit_Clip = "Hit";
    public string Death_Clip = "Death";

    private bool isDead;

    public void PlayCast()
    {
        Play(Cast_Clip);
    }

    public void PlayAttack()
    {
        Play(Attack_Clip);
    }

    public void PlayHit()
    {
        Play(Hit_Clip);
    }

    public void PlayDeath()
    {
        Play(Death_Clip);
        isDead = true;
    }

    void Play(string clip)
    {
        if (!isDead && DollAnimation != null)
        {
            DollAnimation.Play(clip);
        }
    }
}
