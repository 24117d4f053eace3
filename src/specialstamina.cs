/*
 * Keeps a shared special meter that the Y key drains and the W key fills by 0.01 per frame while
 * held, shows it as this object's image fill, and turns three objects on as it reaches 0.3, 0.5
 * and 0.7.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class specialstamina : MonoBehaviour
{
    public GameObject specialA;
    public GameObject specialB;
    public GameObject specialC;
    /// <summary>
    /// Static, so every instance and other classes share one meter value.
    /// </summary>
    public static float special;
    Image image;


    // Use this for initialization
    void Start()
    {
        image = GetComponent<Image>();

    }
    void OnDestroy()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Y))
        {
            special -= 0.01f;
        }
        if (Input.GetKey(KeyCode.W))
        {
            special += 0.01f;

        }
        image.fillAmount = special;
        if (special <= 0f)
        {
            special = 0f;
        }
        if (special <= 1f)
        {
            StartCoroutine("mula");
        }
        // Each threshold has a paired check that turns its object off again below it; at 0.6, A
        // and B are active and C is not.
        if (special >= 0.3f)
        {
            specialA.SetActive(true);
        }
        if (special < 0.3f)
        {
            specialA.SetActive(false);
        }
        if (special >= 0.5f)
        {
            specialB.SetActive(true);
        }
        if (special < 0.5f)
        {
            specialB.SetActive(false);
        }
        if (special >= 0.7f)
        {
            specialC.SetActive(true);
        }
        if (special < 0.7f)
        {
            specialC.SetActive(false);
        }
    }

    IEnumerator mula()
    {
        yield return new WaitForSeconds(0.1F);
        StopCoroutine("mula");


    }

}
