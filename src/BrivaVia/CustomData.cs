using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// The social server's custom data slot. Nothing reads from it, so it holds nothing.
	/// </summary>
	public class CustomData : MonoBehaviour
	{
	}
}
