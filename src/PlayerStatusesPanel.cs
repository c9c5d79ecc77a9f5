/*
 * Fills its own transform with one placeholder status object per allowed player, rebuilding the
 * whole set each time MaxPlayers is assigned.
 */
using UnityEngine;

public class PlayerStatusesPanel : MonoBehaviour
{
    private int maxPlayers;

    public int MaxPlayers
    {
        get
        {
            return maxPlayers;
        }
        set
        {
            maxPlayers = value;
            RefreshPanel();
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void RefreshPanel()
    {
        // Clearing existing children first keeps the count equal to MaxPlayers: going from 4 to 2
        // leaves two placeholders, not six, and zero or a negative value leaves none.
        PrefabManager.instance.DestroyAllChildren(gameObject.transform);

        for (int i = 0; i < MaxPlayers; i++)
        {
            GameObject newStatusGO = (GameObject)Instantiate(PrefabManager.instance.PlayerStatus_Placeholder_Prefab);
            newStatusGO.transform.SetParent(gameObject.transform);
        }
    }

}
