/*
 * Starts by waiting a tenth of a second, then calls the static RefreshAudioVolume once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AudioSettingsLoader : MonoBehaviour
{
    public static void RefreshAudioVolume() {	
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        RefreshAudioVolume();
    }

}
