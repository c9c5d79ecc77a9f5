/*
 * Checks every frame and destroys the object as soon as it has no children left.
 */
using UnityEngine;

public class CFX_AutodestructWhenNoChildren : MonoBehaviour {

    void Update()
    {
        if (transform.childCount == 0)
            Destroy(gameObject);
    }
}
