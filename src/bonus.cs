/*
 * Pays the combo bonus bonbon into Gold.collect and Gold.gold. combo raises bonbon and sets
 * terima. Update then pays at once when Time.timeScale is 0.5 or less; otherwise it fires the
 * aktif trigger and pays after 1.5 s in kenolin. The label always shows "+" and the amount still
 * waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bonus : MonoBehaviour {
    public static int bonbon;
    public GameObject textanim;
    Animator anim;
    public static bool terima;
    Text txt;
    // Use this for initialization
    void Start ()
    {
        txt = textanim.GetComponent<Text>();
        anim = GetComponent<Animator>();

    }
	
	// Update is called once per frame
	void Update ()
    {
        txt.text = "+" + bonbon + "";
        if(terima == true)
        {

            if (Time.timeScale <= 0.5f)
            {
                Gold.collect += bonbon;
                Gold.gold += bonbon;
                bonbon = 0;
                if (anim.GetBool("aktif"))
                {
                    anim.ResetTrigger("aktif");
                }

            }
            else
            {

                StartCoroutine("kenolin");
                anim.SetTrigger("aktif");
            }
            terima = false;
        }
        if(bonbon == 0)
        {
            if (anim.GetBool("aktif"))
            {
                anim.ResetTrigger("aktif");
            }
        }
	}
    void OnEnable()
    {
    }
    /// <summary>
    /// Pays whatever bonbon holds when the wait ends, including anything added during it.
    /// </summary>
    IEnumerator kenolin()
    {
        yield return new WaitForSeconds(1.5f);
        Gold.collect += bonbon;
        Gold.gold += bonbon;
        bonbon = 0;
        StopCoroutine("kenolin");
    }
   
}
