/*
 * Drives an Image's fill from the static value darah, which starts at 1 and moves in 0.01 steps on
 * the Y and W keys. When darah reaches zero and survivalMode.udahmenang is false, time slows to
 * 0.2 and a coroutine later freezes time and swaps the deaktif and aktifgameover objects. darahup
 * is read from PlayerPrefs at start and written back on destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Darah : MonoBehaviour
{
    public static int darahup;
    public static float darah;
    private bool nilai;
    public GameObject deaktif;
    public GameObject aktifgameover;
    private Image image;

    // Start is called before the first frame update
    void Start()
    {
        darah = 1;
        nilai = true;
        image = GetComponent<Image>();
        // The current static value is the fallback if the key is absent.
        darahup = PlayerPrefs.GetInt("darahup", darahup);
    }
    private void OnEnable()
    {
        nilai = true;
    }
    private void OnDestroy()
    {
        PlayerPrefs.SetInt("darahup", darahup);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Y))
        {
            darah -= 0.01f;
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            darah += 0.01f;
        }
        // fillAmount works in the 0..1 range, so darah maps straight onto it.
        image.fillAmount = darah;
        if (darah <= 0)
        {
            if (survivalMode.udahmenang == true)
            {

            }
            else if (nilai)
            {
                StartCoroutine("thematrix");
                Time.timeScale = 0.2f;
                nilai = false;
            }
            darah = 0;
        }
        else
        {
            nilai = true;
            aktifgameover.SetActive(false);
            deaktif.SetActive(true);
        }
    }
    IEnumerator thematrix()
    {
        // WaitForSeconds counts scaled time, so at timeScale 0.2 this wait lasts about 3 real
        // seconds.
        yield return new WaitForSeconds(0.6f);
        Time.timeScale = 0;
        aktifgameover.SetActive(true);
        deaktif.SetActive(false);
        StopCoroutine("thematrix");
    }
}
