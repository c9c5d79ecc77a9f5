/*
 * Each method starts one clip on DollAnimation, which must be assigned and must hold clips named
 * Cast, Attack, Hit and Death.
 */
using UnityEngine;

/// <summary>
/// Plays a character doll's combat animations.
/// </summary>
public class CharacterDollController : MonoBehaviour
{
    public Animation DollAnimation;

    public void PlayCast()
    {
        DollAnimation.Play("Cast");
    }

    public void PlayAttack()
    {
        DollAnimation.Play("Attack");
    }

    public void PlayHit()
    {
        DollAnimation.Play("Hit");
    }

    public void PlayDeath()
    {
        DollAnimation.Play("Death");
    }
}
