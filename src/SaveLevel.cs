/*
 * Runs when this object is enabled: it stops game time and, if the selected level PilihLevel
 * equals the progress counter LEVEL, raises LEVEL and pays a gold and black-gold reward chosen by
 * the new LEVEL. The payout is added to Gold's static totals, and GoldPalsu's collect fields hold
 * the amounts to display. NEXTLEVEL is the way out: it restarts time, advances PilihLevel, calls
 * the interstitial helper and reloads a scene, requesting a different gameplay scene at each
 * twentieth-level boundary.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SaveLevel : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
     
    }

    /// <summary>
    /// Unity calls this each time the object becomes active, so the payout runs once per
    /// activation; Time.timeScale = 0 halts scaled time and physics until NEXTLEVEL sets it back to
    /// 1.
    /// </summary>
    void OnEnable()
    {
        Time.timeScale = 0;

        // This arm and the else arm further down perform the same steps, so the payout is
        // identical for any goldkalidua value.
        if (statusPLAYER.goldkalidua > 1)
        {
            // Payment happens only when the played level is the current progress level; replaying
            // an earlier level falls to the else arm and pays nothing.
            if (statusPLAYER.LEVEL == statusPLAYER.PilihLevel)
            {
                // LEVEL is raised before the thresholds are tested, so they compare the newly
                // unlocked level: finishing level 10 makes LEVEL 11, which passes the > 0 and > 10
                // tests.
                statusPLAYER.LEVEL++;

                // These are separate ifs, not else-ifs, so every threshold below the new LEVEL
                // adds to the totals while the collect fields keep only the last match. For LEVEL
                // 25, gold rises by 2000 + 8000 + 16000 = 26000 and Blackgold by 2 + 2 + 4 = 8,
                // yet collectGOLD ends at 16000 and collectBLACK at 4.
                if (statusPLAYER.LEVEL > 0)
                {
                    Gold.gold = Gold.gold + 2000; GoldPalsu.collectGOLD = 2000;
                    Gold.Blackgold = Gold.Blackgold + 2; GoldPalsu.collectBLACK = 2;
                }
                if (statusPLAYER.LEVEL > 10)
                {
                    Gold.gold = Gold.gold + 8000; GoldPalsu.collectGOLD = 8000;
                    Gold.Blackgold = Gold.Blackgold + 2; GoldPalsu.collectBLACK = 2;
                }
                if (statusPLAYER.LEVEL > 20)
                {
                    Gold.gold = Gold.gold + 16000; GoldPalsu.collectGOLD = 16000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 30)
                {
                    Gold.gold = Gold.gold + 24000; GoldPalsu.collectGOLD = 24000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 40)
                {
                    Gold.gold = Gold.gold + 30000; GoldPalsu.collectGOLD = 30000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 50)
                {
                    Gold.gold = Gold.gold + 40000; GoldPalsu.collectGOLD = 40000;
                    Gold.Blackgold = Gold.Blackgold + 6; GoldPalsu.collectBLACK = 6;
                }
                if (statusPLAYER.LEVEL > 60)
                {
                    Gold.gold = Gold.gold + 50000; GoldPalsu.collectGOLD = 50000;
                    Gold.Blackgold = Gold.Blackgold + 6; GoldPalsu.collectBLACK = 6;
                }
                if (statusPLAYER.LEVEL > 70)
                {
                    Gold.gold = Gold.gold + 50000; GoldPalsu.collectGOLD = 50000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 80)
                {
                    Gold.gold = Gold.gold + 80000; GoldPalsu.collectGOLD = 80000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 90)
                {
                    Gold.gold = Gold.gold + 100000; GoldPalsu.collectGOLD = 100000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 95)
                {
                    Gold.gold = Gold.gold + 100000; GoldPalsu.collectGOLD = 100000;
                    Gold.Blackgold = Gold.Blackgold + 10; GoldPalsu.collectBLACK = 10;
                }
                if (statusPLAYER.LEVEL > 105)
                {
                    Gold.gold = Gold.gold + 130000; GoldPalsu.collectGOLD = 130000;
                    Gold.Blackgold = Gold.Blackgold + 14; GoldPalsu.collectBLACK = 14;
                }
                if (statusPLAYER.LEVEL > 120)
                {
                    Gold.gold = Gold.gold + 140000; GoldPalsu.collectGOLD = 140000;
                    Gold.Blackgold = Gold.Blackgold + 16; GoldPalsu.collectBLACK = 16;
                }
                if (statusPLAYER.LEVEL > 140)
                {
                    Gold.gold = Gold.gold + 200000; GoldPalsu.collectGOLD = 200000;
                    Gold.Blackgold = Gold.Blackgold + 20; GoldPalsu.collectBLACK = 20;
                }


            }
            else
            {
                // A non-matching level leaves both totals unchanged and zeroes the collect fields,
                // so no figure from an earlier payout is shown again.
                Gold.gold = Gold.gold; GoldPalsu.collectGOLD = 0;
                Gold.Blackgold = Gold.Blackgold; GoldPalsu.collectBLACK = 0;
            }
        }
        else
        {
            // Same unlock and payout steps as the arm above.
            if (statusPLAYER.LEVEL == statusPLAYER.PilihLevel)
            {
                statusPLAYER.LEVEL++;

                if (statusPLAYER.LEVEL > 0)
                {
                    Gold.gold = Gold.gold + 2000; GoldPalsu.collectGOLD = 2000;
                    Gold.Blackgold = Gold.Blackgold + 2; GoldPalsu.collectBLACK = 2;
                }
                if (statusPLAYER.LEVEL > 10)
                {
                    Gold.gold = Gold.gold + 8000; GoldPalsu.collectGOLD = 8000;
                    Gold.Blackgold = Gold.Blackgold + 2; GoldPalsu.collectBLACK = 2;
                }
                if (statusPLAYER.LEVEL > 20)
                {
                    Gold.gold = Gold.gold + 16000; GoldPalsu.collectGOLD = 16000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 30)
                {
                    Gold.gold = Gold.gold + 24000; GoldPalsu.collectGOLD = 24000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 40)
                {
                    Gold.gold = Gold.gold + 30000; GoldPalsu.collectGOLD = 30000;
                    Gold.Blackgold = Gold.Blackgold + 4; GoldPalsu.collectBLACK = 4;
                }
                if (statusPLAYER.LEVEL > 50)
                {
                    Gold.gold = Gold.gold + 40000; GoldPalsu.collectGOLD = 40000;
                    Gold.Blackgold = Gold.Blackgold + 6; GoldPalsu.collectBLACK = 6;
                }
                if (statusPLAYER.LEVEL > 60)
                {
                    Gold.gold = Gold.gold + 50000; GoldPalsu.collectGOLD = 50000;
                    Gold.Blackgold = Gold.Blackgold + 6; GoldPalsu.collectBLACK = 6;
                }
                if (statusPLAYER.LEVEL > 70)
                {
                    Gold.gold = Gold.gold + 50000; GoldPalsu.collectGOLD = 50000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 80)
                {
                    Gold.gold = Gold.gold + 80000; GoldPalsu.collectGOLD = 80000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 90)
                {
                    Gold.gold = Gold.gold + 100000; GoldPalsu.collectGOLD = 100000;
                    Gold.Blackgold = Gold.Blackgold + 8; GoldPalsu.collectBLACK = 8;
                }
                if (statusPLAYER.LEVEL > 95)
                {
                    Gold.gold = Gold.gold + 100000; GoldPalsu.collectGOLD = 100000;
                    Gold.Blackgold = Gold.Blackgold + 10; GoldPalsu.collectBLACK = 10;
                }
                if (statusPLAYER.LEVEL > 105)
                {
                    Gold.gold = Gold.gold + 130000; GoldPalsu.collectGOLD = 130000;
                    Gold.Blackgold = Gold.Blackgold + 14; GoldPalsu.collectBLACK = 14;
                }
                if (statusPLAYER.LEVEL > 120)
                {
                    Gold.gold = Gold.gold + 140000; GoldPalsu.collectGOLD = 140000;
                    Gold.Blackgold = Gold.Blackgold + 16; GoldPalsu.collectBLACK = 16;
                }
                if (statusPLAYER.LEVEL > 140)
                {
                    Gold.gold = Gold.gold + 200000; GoldPalsu.collectGOLD = 200000;
                    Gold.Blackgold = Gold.Blackgold + 20; GoldPalsu.collectBLACK = 20;
                }


            }
            else
            {
                Gold.gold = Gold.gold; GoldPalsu.collectGOLD = 0;
                Gold.Blackgold = Gold.Blackgold; GoldPalsu.collectBLACK = 0;
            }
        }
    }



    /// <summary>
    /// Time is restored first because loadeds waits with WaitForSeconds, which counts scaled time
    /// and would never finish while timeScale is 0.
    /// </summary>
    public void NEXTLEVEL()
    {
        Time.timeScale = 1;
        // If the player had just finished the frontmost level, OnEnable already raised LEVEL by
        // one, so after this increment PilihLevel equals LEVEL again and the next completion pays
        // out as well.
        statusPLAYER.PilihLevel++;
        StartCoroutine("loadeds");

        // At 21, 41, 61, 81, 101 and 121 a different gameplay scene is requested straight away;
        // for any other value the reload inside loadeds is the only scene load.
        if (statusPLAYER.PilihLevel == 21)
        {
            Application.LoadLevel("gameplay_2");
        }
        if (statusPLAYER.PilihLevel == 41)
        {
            Application.LoadLevel("gameplay_3");
        }
        if (statusPLAYER.PilihLevel == 61)
        {
            Application.LoadLevel("gameplay_4");
        }
        if (statusPLAYER.PilihLevel == 81)
        {
            Application.LoadLevel("gameplay_5");
        }
        if (statusPLAYER.PilihLevel == 101)
        {
            Application.LoadLevel("gameplay_6");
        }
        if (statusPLAYER.PilihLevel == 121)
        {
            Application.LoadLevel("gameplay_7");
        }

    }

    /// <summary>
    /// Calls the interstitial helper, waits a quarter second of scaled time, then reloads the
    /// currently loaded scene by index, restarting it with the advanced PilihLevel.
    /// </summary>
    IEnumerator loadeds()
    {
        Time.timeScale = 1;
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        yield return new WaitForSeconds(0.25f);
        Application.LoadLevel(Application.loadedLevel);
        StopCoroutine("loadeds");
    }
}
