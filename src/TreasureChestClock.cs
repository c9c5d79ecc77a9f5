/*
 * Declares an empty component with no fields, methods or behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasureChestClock : MonoBehaviour
{
}
