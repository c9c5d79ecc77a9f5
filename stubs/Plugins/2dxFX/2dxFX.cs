// Stands in for the 2dxFX plug-in's sprite effects: behaviours the game switches on and off; nothing is drawn here.
using UnityEngine;

public class _2dxFX_GrayScale : MonoBehaviour
{
}

public class _2dxFX_ColorChange : MonoBehaviour
{
}

public class _2dxFX_Shiny_Reflect : MonoBehaviour
{
}
