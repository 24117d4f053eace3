/*
 * Each frame, moves this object to where the target appears in the main camera's view.
 */
using UnityEngine;

[System.Serializable]
public class wanted : MonoBehaviour {

	public Transform target;
	
	public void Update() {
        // Viewport x and y run from 0 to 1 across the view, and z is the distance from the camera.
        transform.position = Camera.main.WorldToViewportPoint(target.position);
    }
}
