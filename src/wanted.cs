using UnityEngine;

[System.Serializable]
public class wanted : MonoBehaviour {

	public Transform target;
	
	public void Update() {
        // Viewport coordinates range zero to one across the camera view.
        Vector3 screen_point = Camera.main.WorldToViewportPoint(target.position);
        transform.position = screen_point;
    }
}
