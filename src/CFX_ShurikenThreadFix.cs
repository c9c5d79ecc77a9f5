/*
 * On enable, stops emission on every child particle system. One frame later it turns emission back
 * on and restarts each system with its children.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
    ParticleSystem[] systems;

    void OnEnable()
    {
        // The array is cached here so that WaitFrame restarts the same systems that were stopped.
        systems = GetComponentsInChildren<ParticleSystem>();

        foreach (ParticleSystem item in systems)
            item.enableEmission = false;

        StartCoroutine("WaitFrame");
    }

    IEnumerator WaitFrame()
    {
        yield return null;

        foreach (ParticleSystem item in systems)
        {
            item.enableEmission = true;
            item.Play(true);
        }
    }
}
