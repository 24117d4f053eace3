using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns one Prefab at this position every frame while the object is active.
/// </summary>
public class aktif : MonoBehaviour {
    public GameObject Prefab;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Instantiate(Prefab, transform.position, Quaternion.identity);
        // The coroutine only waits and then ends; it does not limit how often the spawn happens.
        StartCoroutine("muncul");
    }
    IEnumerator muncul()
    {
        yield return new WaitForSeconds(0.01f);
        StopCoroutine("muncul");
    }
}
