// The tooltip prefab's PlayMaker graph: it pops the tooltip up with its sound and shows the texts (here: a log line);
// a tap closes it, a monster's speech closes by itself.
using UnityEngine;

public class TooltipGraph : MonoBehaviour
{
	public float speechSeconds = 3f;

	void Awake()
	{
		Tooltip tip = GetComponent<Tooltip>();
		tip.Tooltip_FSM.OnEvent("Show", () => Pop(tip));
		tip.Tooltip_FSM.OnEvent("ShowPupup", () => { Pop(tip); Destroy(gameObject, speechSeconds); });
	}

	static void Pop(Tooltip tip)
	{
		tip.PlayPopSound();
		Debug.Log("Tooltip: " + tip.Header_Text.text + "\n" + tip.Body_Text.text);
	}

	public void Close() { Destroy(gameObject); }
}
