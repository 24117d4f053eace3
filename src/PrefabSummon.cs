/*
 * Spawns the prefab for each of the four static aktifin flags at this object's position and
 * rotation.
 */
using UnityEngine;

public class PrefabSummon : MonoBehaviour {

    public GameObject prefab;
    public GameObject prefabB;
    public GameObject prefabC;
    public GameObject prefabD;

    public static bool aktifinA = false;
    public static bool aktifinB = false;
    public static bool aktifinC = false;
    public static bool aktifinD = false;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Nothing here clears the flags, so a flag left on spawns one copy per frame: at 60 frames
        // per second, 60 copies a second.
        if (aktifinA)
        {
            Instantiate(prefab, transform.position, transform.rotation);
        }
        if (aktifinB)
        {
            Instantiate(prefabB, transform.position, transform.rotation);
        }
        if (aktifinC)
        {
            Instantiate(prefabC, transform.position, transform.rotation);
        }
        if (aktifinD)
        {
            Instantiate(prefabD, transform.position, transform.rotation);
        }
	}
}
