using UnityEngine;

public class RANDOMKOMPENEN : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Scenery gets a random X from -60 to 54 and a Y between -3.35 and -3.05.
        transform.position = new Vector3(Random.Range(-60, 55), Random.Range(-3.05f, -3.35f), 0);
    }

    // Update is called once per frame
    void Update () {
	}
}
