/*
 * Only the first spawner to wake instantiates the immortals prefab. Every spawner then destroys
 * itself.
 */
using UnityEngine;

public class ImmortalSpawner : MonoBehaviour {
	public GameObject immortalsPrefab;
	static bool immortalsSpawned = false;

	void Awake() {
		if (!immortalsSpawned) {
			Object.Instantiate(immortalsPrefab, Vector3.zero, Quaternion.identity);
			immortalsSpawned = true;
		}
		Object.Destroy(this.gameObject);
	}
}
