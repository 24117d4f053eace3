/*
 * Counts a combo and turns it into a gold bonus for bonus. Other code raises totalcombo, and each
 * Update compares it with oldcombo and plays the PLUS animation when it grows. Update also
 * restarts the kenol countdown, which adds nilai × totalcombo to bonus.bonbon about 1.23 s after
 * the combo last grew and then clears the combo. While Time.timeScale is 0.5 or less it pays at
 * once instead. nilai, the rate per hit, is picked each frame from tiered tables, at twice the
 * normal rates when statusPLAYER.goldkalidua exceeds 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class combo : MonoBehaviour {

    public static int totalcombo;
    /// <summary>
    /// Combo value already seen; a rise above it marks a new hit.
    /// </summary>
    int oldcombo;
    Text txt;
    /// <summary>
    /// Rate per hit, set at the end of each Update and read by the payouts in the next frame and by
    /// kenol.
    /// </summary>
    int nilai;
    public GameObject textnya;
    /// <summary>
    /// Makes sure the low-timescale payout happens only once per slowdown; after that, further slow
    /// frames clear the combo, and a frame at normal speed allows the next payout.
    /// </summary>
    bool bisadapat;
    Animator anim;
    // Use this for initialization
    void Start ()
    {
        nilai = 2;
        oldcombo = totalcombo;
        bisadapat = true;
        txt = textnya.GetComponent<Text>();
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        txt.text = "" + totalcombo + " COMBO";
        // After a rise oldcombo catches up, so the equal branch below also runs in this frame and
        // a new countdown starts right after the old ones are stopped.
        if(totalcombo > oldcombo)
        {
            anim.SetBool("PLUS", true);
            StopCoroutine("kenol");
            oldcombo = totalcombo;
        }
        if (totalcombo == oldcombo)
        {
            // This payout uses nilai from the previous frame: a combo that reaches 18 in this
            // frame pays 18 × 2 = 36, not 18 × 8.
            if (Time.timeScale <= 0.5f)
            {
                if (bisadapat == true)
                {
                    bonus.terima = true;
                    bonus.bonbon += (nilai * totalcombo);
                    StopCoroutine("kenol");
                    anim.SetTrigger("hilang");
                    bisadapat = false;
                }
                else
                {
                    totalcombo = 0;
                    oldcombo = 0;
                    bonus.bonbon = 0;
                }
            }
            else
            {
                // Each steady frame starts another kenol, and stopping by name on a rise halts all
                // of them. So the first to finish ends about 1.23 s after the last rise, and later
                // ones find the combo at 0 and pay nothing.
                StartCoroutine("kenol");
                bisadapat = true;

            }
        }
        // Runs after the payout checks, so a combo lost on death is cleared without paying in this
        // frame; a kenol still waiting then sees 0 and pays nothing.
        if (Player.hidup == false)
        {
            totalcombo = 0;
            oldcombo = 0;
        }
        // Each tier the combo has passed overrides the one before, so the highest sets nilai; a
        // combo of 17 or fewer is paid the base 2.
        nilai = 2;
        // A combo of 40 passes 17 and 37 but not 57, so nilai ends at 13 and kenol adds 40 × 13 =
        // 520 to bonbon; with goldkalidua above 1 it adds 1040.
        if (totalcombo > 17)
        {
            nilai = 8;
        }
        if (totalcombo > 37)
        {
            nilai = 13;
        }
        if (totalcombo > 57)
        {
            nilai = 19;
        }
        if (totalcombo > 77)
        {
            nilai = 25;
        }
        if (totalcombo > 97)
        {
            nilai = 31;
        }
        if (totalcombo > 117)
        {
            nilai = 39;
        }
        if (totalcombo > 137)
        {
            nilai = 48;
        }
        if (totalcombo > 157)
        {
            nilai = 60;
        }
        if (totalcombo > 177)
        {
            nilai = 70;
        }
        if (totalcombo > 197)
        {
            nilai = 80;
        }
        if (totalcombo > 217)
        {
            nilai = 90;
        }
        if (totalcombo > 237)
        {
            nilai = 100;
        }
        if (totalcombo > 257)
        {
            nilai = 110;
        }
        if (totalcombo > 277)
        {
            nilai = 120;
        }
        if (totalcombo > 297)
        {
            nilai = 130;
        }
        if (totalcombo > 317)
        {
            nilai = 140;
        }
        if (totalcombo > 337)
        {
            nilai = 150;
        }
        if (totalcombo > 357)
        {
            nilai = 170;
        }
        if (totalcombo > 377)
        {
            nilai = 190;
        }
        if (totalcombo > 397)
        {
            nilai = 200;
        }
        if (totalcombo > 437)
        {
            nilai = 220;
        }
        // Overrides the table above when goldkalidua exceeds 1, in the same way.
        if (statusPLAYER.goldkalidua > 1)
        {
            if (totalcombo > 17)
            {
                nilai = 16;
            }
            if (totalcombo > 37)
            {
                nilai = 26;
            }
            if (totalcombo > 57)
            {
                nilai = 38;
            }
            if (totalcombo > 77)
            {
                nilai = 50;
            }
            if (totalcombo > 97)
            {
                nilai = 62;
            }
            if (totalcombo > 117)
            {
                nilai = 78;
            }
            if (totalcombo > 137)
            {
                nilai = 96;
            }
            if (totalcombo > 157)
            {
                nilai = 120;
            }
            if (totalcombo > 177)
            {
                nilai = 140;
            }
            if (totalcombo > 197)
            {
                nilai = 160;
            }
            if (totalcombo > 217)
            {
                nilai = 180;
            }
            if (totalcombo > 237)
            {
                nilai = 200;
            }
            if (totalcombo > 257)
            {
                nilai = 220;
            }
            if (totalcombo > 277)
            {
                nilai = 240;
            }
            if (totalcombo > 297)
            {
                nilai = 260;
            }
            if (totalcombo > 317)
            {
                nilai = 280;
            }
            if (totalcombo > 337)
            {
                nilai = 300;
            }
            if (totalcombo > 357)
            {
                nilai = 340;
            }
            if (totalcombo > 377)
            {
                nilai = 380;
            }
            if (totalcombo > 397)
            {
                nilai = 400;
            }
            if (totalcombo > 437)
            {
                nilai = 440;
            }
        }
    }
    /// <summary>
    /// Waits 0.23 s before dropping the PLUS flag, then one more second before paying.
    /// </summary>
    IEnumerator kenol()
    {
        yield return new WaitForSeconds(0.23f);
        anim.SetBool("PLUS", false);
        yield return new WaitForSeconds(1);
        // An empty combo pays nothing; bonbon is left for bonus, which empties it once paid.
        if(totalcombo == 0)
        {
            bonus.terima = false;
        }
        else
        {
            bonus.terima = true;
            bonus.bonbon += (nilai * totalcombo);
        }
        
        totalcombo = 0;
        oldcombo = 0;
        StopCoroutine("kenol");
    }
}
