/*
 * Each frame, moves the object to the pointer's world position at the camera's near clip plane.
 */
using UnityEngine;

public class FollowInput : MonoBehaviour
{
	public Camera cam;

	Transform myTr;

	void Start()
	{
		myTr = transform;
	}
	
	void Update()
	{
		Vector2 pos = Vector2.zero;
		
		if (Application.isEditor)
			pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

        // A touch takes priority over the editor mouse. With neither, pos stays at the screen
        // origin.
        if (Input.touchCount > 0)
            pos = Input.GetTouch(0).position;

        myTr.position = cam.ScreenToWorldPoint(new Vector3(pos.x, pos.y, cam.nearClipPlane));
    }
}
