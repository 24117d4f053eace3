using UnityEngine;

/// <summary>
/// Letter key: it appends its own string to the shared target.tulisan.
/// </summary>
public class btninput : MonoBehaviour {

    public string tulisannya;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void KLIKInput()
    {
        target.tulisan +=  tulisannya;
    }
}
