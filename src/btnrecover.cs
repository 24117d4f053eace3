/*
 * Undoes what btninput appends to target.tulisan: RESET empties that shared string and switches
 * the thirteen assigned objects back on.
 */
using UnityEngine;

public class btnrecover : MonoBehaviour
{
    public GameObject aktifA;
    public GameObject aktifB;
    public GameObject aktifC;
    public GameObject aktifD;
    public GameObject aktifE;
    public GameObject aktifF;
    public GameObject aktifG;
    public GameObject aktifH;
    public GameObject aktifI;
    public GameObject aktifJ;
    public GameObject aktifK;
    public GameObject aktifL;
    public GameObject aktifM;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
    public void RESET()
    {
        target.tulisan = string.Empty;
        aktifA.SetActive(true);
        aktifB.SetActive(true);
        aktifC.SetActive(true);
        aktifD.SetActive(true);
        aktifE.SetActive(true);
        aktifF.SetActive(true);
        aktifG.SetActive(true);
        aktifH.SetActive(true);
        aktifI.SetActive(true);
        aktifJ.SetActive(true);
        aktifK.SetActive(true);
        aktifL.SetActive(true);
        aktifM.SetActive(true);
    }

}
