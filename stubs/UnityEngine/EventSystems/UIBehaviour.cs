// Stand-in for UnityEngine.EventSystems.UIBehaviour: the base of the UI components (the namespace is also imported by the game).
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
	}
}
