using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EyesBlink : MonoBehaviour
{
    public SpriteRenderer[] eyes;  // Array of the SpriteRenderers for the two eyes
    public Sprite OpenedEye;  // Sprite for the eye when fully opened
    public Sprite ClosedEye;  // Sprite for the eye when closed
    public float blinkDuration = 0.1f; // Duration of the blinking animation
    public float blinkFrequencyMin = 2.0f; // Minimum time between blinks
    public float blinkFrequencyMax = 5.0f; // Maximum time between blinks

    private float nextBlinkTime;

    void Start()
    {
        nextBlinkTime = Random.Range(blinkFrequencyMin, blinkFrequencyMax);
    }

    void Update()
    {
        nextBlinkTime -= Time.deltaTime;

        // Below zero, start one blink and draw the next wait, e.g. between 2 and 5 seconds with
        // the defaults.
        if (nextBlinkTime < 0)
        {
            StartCoroutine(BlinkCoroutine());
            nextBlinkTime = Random.Range(blinkFrequencyMin, blinkFrequencyMax);
        }
    }

    /// <summary>
    /// Closes every eye for blinkDuration seconds of scaled game time, then reopens them while
    /// Update keeps counting.
    /// </summary>
    IEnumerator BlinkCoroutine()
    {
        SetSpritesToEyes(ClosedEye);  // Change to closed eye sprites
        yield return new WaitForSeconds(blinkDuration);
        SetSpritesToEyes(OpenedEye);  // Change back to opened eye sprites
    }

    private void SetSpritesToEyes(Sprite eyeSprite)
    {
        foreach (SpriteRenderer eye in eyes)
        {
            eye.sprite = eyeSprite;
        }
    }
}
