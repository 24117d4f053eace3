/*
 * Drives one level-select entry: each frame it shows or hides the locks overlay by comparing
 * statusPLAYER.LEVEL with this entry's levelberapa. On selection it either records the chosen
 * level, shows fadeoutBLACK and loads namascene after 0.9 seconds, or shows the Blumkebuka object.
 * The survival entry records level 0 and takes the same fade-and-load path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

    public int levelberapa;

    public GameObject locks;
    public GameObject Blumkebuka;
    public GameObject fadeoutBLACK;

    public int level;
    public string namascene;
	// Update is called once per frame
	void Update () {
	    if(statusPLAYER.LEVEL >= levelberapa)
        {
            locks.SetActive(false);
        }
        else
        {
            locks.SetActive(true);
        }
        level = statusPLAYER.LEVEL;
	}

    public void SELECTLEVEL()
    {
        if (statusPLAYER.LEVEL >= levelberapa)
        {
            statusPLAYER.PilihLevel = levelberapa;
            fadeoutBLACK.SetActive(true);
            StartCoroutine("gantiscene");
            AdmobMIRETRA._hideBanner();
        }
        else
        {
            Blumkebuka.SetActive(true);
        }
    }

    public void SURVIVALLEVEL()
    {
        statusPLAYER.PilihLevel = 0;
        fadeoutBLACK.SetActive(true);
        StartCoroutine("gantiscene");
        AdmobMIRETRA._hideBanner();
    }

    IEnumerator gantiscene()
    {
        yield return new WaitForSeconds(0.9f);
        Application.LoadLevel(namascene);
        StopCoroutine("gantiscene");
    }
}
