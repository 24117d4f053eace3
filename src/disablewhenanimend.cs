using UnityEngine;

/// <summary>
/// Attached to objects but has no behaviour; both methods are empty.
/// </summary>
public class disablewhenanimend : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
