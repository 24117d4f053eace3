using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its own GameObject 0.15 seconds after it starts.
/// </summary>
public class beberapadetik : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	IEnumerator ini()
    {
        yield return new WaitForSeconds(0.15f);
        DestroyObject(gameObject);
        StopCoroutine("ini");
    }
	// Update is called once per frame
	void Update () {
        // This starts a new coroutine every frame until the object is destroyed; the first one to
        // finish ends it.
        StartCoroutine("ini");
    }
}
