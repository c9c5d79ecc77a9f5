/*
 * Component that holds references to the PlayFab login and Facebook account linker.
 */
using UnityEngine;

namespace BrivaVia
{
	public class PlayFabAccount : MonoBehaviour
	{
		public PlayFabLogin Login;
		public AccountLinker_Facebook LinkerFacebook;

	}
}
