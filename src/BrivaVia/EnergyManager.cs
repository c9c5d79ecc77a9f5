/*
 * Holds the food Energy component assigned in the inspector.
 */
namespace BrivaVia
{
    using UnityEngine;

    public class EnergyManager : MonoBehaviour
    {
        public Energy Food;
    }
}
