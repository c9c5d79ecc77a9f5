/*
 * Gives generic UnityEvent types concrete serializable subclasses so Unity can store them as
 * fields and show them in the inspector.
 */
using UnityEngine;
using UnityEngine.Events;


using System;
namespace I2.MiniGames
{
    [Serializable] public class UnityEventString   : UnityEvent<string> { }
    [Serializable] public class UnityEventInt      : UnityEvent<int> { }
    [Serializable] public class UnityEventFloat    : UnityEvent<float> { }
    [Serializable] public class UnityEventAudioClip : UnityEvent<AudioClip, float> { }
    [Serializable] public class UnityEventTransform : UnityEvent<Transform> { }
    /// <summary>
    /// Listeners receive an int plus a callback they can invoke with a bool.
    /// </summary>
    [Serializable] public class UnityEventCurrencyCallbk : UnityEvent<int, System.Action<bool>> { }
    [Serializable] public class UnityEventTreasureHunt : UnityEvent<MiniGame_Reward> { }


}
