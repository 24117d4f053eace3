/*
 * Keeps only the object that matches the static PENENTUMODE and destroys the others when Start
 * runs. Values 1 to 6 each keep one object, any value of 7 or more keeps modesurvival, and 0 or a
 * negative value destroys all seven.
 */
using UnityEngine;

public class PenentuMode : MonoBehaviour {

    public GameObject bunuhsemua;
    public GameObject survival;
    public GameObject survivalbos;
    public GameObject timeout;

    public GameObject timebunuh;
    public GameObject timebosbunuh;

    public GameObject modesurvival;

    public static int PENENTUMODE;
    // Use this for initialization
    void Start () {
		if(PENENTUMODE == 1)
        {
            bunuhsemua.SetActive(true);
        }
        else
        {
            DestroyObject(bunuhsemua);
        }
        if (PENENTUMODE == 2)
        {
            timeout.SetActive(true);
        }
        else
        {
            DestroyObject(timeout);
        }
        if (PENENTUMODE == 3)
        {
            survival.SetActive(true);
        }
        else
        {
            DestroyObject(survival);
        }
        if (PENENTUMODE == 4)
        {
            survivalbos.SetActive(true);
        }
        else
        {
            DestroyObject(survivalbos);
        }

        if (PENENTUMODE == 5)
        {
            timebunuh.SetActive(true);
        }
        else
        {
            DestroyObject(timebunuh);
        }
        if (PENENTUMODE == 6)
        {
            timebosbunuh.SetActive(true);
        }
        else
        {
            DestroyObject(timebosbunuh);
        }

        // Unlike the exact matches above, this check is a lower bound, so a mode of 9 also
        // activates modesurvival.
        if (PENENTUMODE >= 7)
        {
            modesurvival.SetActive(true);
        }
        else
        {
            DestroyObject(modesurvival);
        }
    }
}
