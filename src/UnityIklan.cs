/*
 * Hands out rewards from the shared roll randoms and shows or hides the button aktiftombol. The
 * reward methods each map randoms to one band of a table: the chest methods, including the paid
 * BELICHESTGOLD and UNGUCHESTBELI, and a finished rewarded ad. Each band adds gold to Gold.gold,
 * adds items to powerPotion or sets a statusPLAYER.charaN field, then switches on panelhadiah and
 * the matching reward object. Update polls static counters every frame: it wraps randoms, shows
 * aktiftombol when the condition picked by this instance's flags is met, and pins the chest
 * counters at their thresholds. Opening a chest that takes no gold zeroes its counter, and a
 * finished ad sets DontDestroyInter.saveannya and waktubuatmuncul, which Update reads to hide and
 * later show the ad button again.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityIklan : MonoBehaviour
{
    /// <summary>
    /// The button this instance shows in Update; which condition shows it depends on the flags set
    /// on this instance.
    /// </summary>
    public GameObject aktiftombol;
    /// <summary>
    /// Static roll shared by all instances, expected in 1..40; Update wraps anything above 40 back
    /// to 1, UNGUCHEST adds to it after each use, and each bought chest rolls it again.
    /// </summary>
    public static int randoms;
    /// <summary>
    /// Copy of randoms taken at the start of each Update, before the wrap, so for one frame after
    /// UNGUCHEST it can hold a value above 40.
    /// </summary>
    public int nilairandom;
    /// <summary>
    /// Switched on by every reward method before a reward is picked; the objects from darah to
    /// gold6 are switched on to show which reward was given.
    /// </summary>
    public GameObject panelhadiah;
    public GameObject darah;
    public GameObject rage;
    public GameObject shield;
    public GameObject petir;
    public GameObject rebirth;
    public GameObject allinone;
    public GameObject CHARA2;
    public GameObject CHARA3;
    public GameObject CHARA4;
    public GameObject CHARA5;
    public GameObject CHARA6;
    public GameObject CHARA7;
    public GameObject CHARA8;
    public GameObject CHARA9;
    public GameObject CHARA10;
    public GameObject CHARA11;
    public GameObject CHARA12;
    public GameObject CHARA13;
    public GameObject CHARA14;
    public GameObject CHARA15;
    public GameObject CHARA16;
    public GameObject gold1;
    public GameObject gold2;
    public GameObject gold3;
    public GameObject gold4;
    public GameObject gold5;
    public GameObject gold6;
    /// <summary>
    /// Condition selectors: each flag makes Update watch one thing for this instance, either the ad
    /// timer or a chest counter reaching 4 (silver), 10 (gold), 30 (ungu), 6 (bronze) or 150
    /// (goldkill).
    /// </summary>
    public bool videoreward;
    public bool silverchest;
    public bool goldchest;
    public bool unguchest;
    public bool bronzechest;
    public bool goldkill;

    /// <summary>
    /// Kill thresholds on Gold.sementotalkill that show aktiftombol: 30, 200, 450, 700, 1000, 1300,
    /// 1800 and 1800 for totA through totCE.
    /// </summary>
    public bool totA;
    public bool totB;
    public bool totC;
    public bool totCA;
    public bool totCB;
    public bool totCC;
    public bool totCD;
    public bool totCE;
    /// <summary>
    /// Latches for the matching tot flags; Start sets them true and Update clears each one once its
    /// check has run.
    /// </summary>
    bool sekaliA;
    bool sekaliB;
    bool sekaliC;
    bool sekaliCA;
    bool sekaliCB;
    bool sekaliCC;
    bool sekaliCD;
    bool sekaliCE;
    public GameObject sukses, kurangduit;
    private void Awake()
    {
    }

    private void Start()
    {
        sekaliA = true;
        sekaliB = true;
        sekaliC = true;
        sekaliCA = true;
        sekaliCB = true;
        sekaliCC = true;
        sekaliCD = true;
        sekaliCE = true;
        // Unity's integer Random.Range excludes the upper bound, so this roll and the rerolls
        // below give 1..39; among this class's writes, only UNGUCHEST's addition can bring randoms
        // to 40.
        randoms = UnityEngine.Random.Range(1, 40);
    }
    private void OnEnable()
    {
    }

    /// <summary>
    /// Starts a rewarded ad in the given zone; the reward itself is granted later in
    /// AdCallbackhanler. If the zone isn't ready nothing is shown and no callback runs, so the
    /// player gets nothing.
    /// </summary>
    public void ShowAd(string zone = "rewardedVideoZone")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;

        // Show an ad if it's ready
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }
    /// <summary>
    /// Takes no gold and uses the same table as GOLDCHEST, but touches no chest counter and doesn't
    /// reroll randoms. The first if stands apart from the else-if chain, yet since the chain starts
    /// at 6 a value in 1..5 still gives one 10k reward; for example randoms 12 gives chara6.
    /// </summary>
    public void REWARDCHEST()
    {
        panelhadiah.SetActive(true);
        if (randoms >= 1 && randoms <= 5) //coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        if (randoms >= 6 && randoms <= 6) //chara7 
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        else if (randoms >= 7 && randoms <= 7) //chara8
        {
            statusPLAYER.chara8 = 8;
            CHARA8.SetActive(true);
        }
        else if (randoms >= 8 && randoms <= 8)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 9 && randoms <= 9)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 10 && randoms <= 10)//coint 50k 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 15) //chara6 
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 16 && randoms <= 20)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 21 && randoms <= 25)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 26 && randoms <= 30)//coint 30k 
        {
            Gold.gold += 30000;
            gold4.SetActive(true);
        }
        else if (randoms >= 31 && randoms <= 35)//coint 50k 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 36 && randoms <= 40)//coint 100k 
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }
    }

    /// <summary>
    /// Costs 65000 gold. The reward is added before the price is taken, so with 70000 gold and
    /// randoms 36 the balance goes 70000 to 170000 to 105000. randoms is rerolled afterwards so the
    /// next purchase lands in a fresh band; with too little gold only kurangduit is shown and
    /// nothing else changes.
    /// </summary>
    public void BELICHESTGOLD()
    {
        if(Gold.gold >= 65000) {

            panelhadiah.SetActive(true);
            if (randoms >= 1 && randoms <= 5) //coint 20k 
            {
                Gold.gold += 20000;
                gold3.SetActive(true);
            }
            if (randoms >= 6 && randoms <= 6) //chara7 
            {
                statusPLAYER.chara7 = 7;
                CHARA7.SetActive(true);
            }
            else if (randoms >= 7 && randoms <= 7) //chara8
            {
                statusPLAYER.chara8 = 8;
                CHARA8.SetActive(true);
            }
            else if (randoms >= 8 && randoms <= 8)//coint 20k 
            {
                Gold.gold += 20000;
                gold3.SetActive(true);
            }
            else if (randoms >= 9 && randoms <= 9) //chara5
            {
                statusPLAYER.chara5 = 5;
                CHARA5.SetActive(true);
            }
            else if (randoms >= 10 && randoms <= 10)//coint 50k 
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 11 && randoms <= 15)//coint 50k 
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 16 && randoms <= 20)//coint 20k 
            {
                Gold.gold += 20000;
                gold3.SetActive(true);
            }
            else if (randoms >= 21 && randoms <= 25)//coint 20k 
            {
                Gold.gold += 20000;
                gold3.SetActive(true);
            }
            else if (randoms >= 26 && randoms <= 30)//coint 30k 
            {
                Gold.gold += 30000;
                gold4.SetActive(true);
            }
            else if (randoms >= 31 && randoms <= 35)//coint 50k 
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 36 && randoms <= 40)//coint 100k 
            {
                Gold.gold += 100000;
                gold6.SetActive(true);
            }
            Gold.gold -= 65000;
            randoms = UnityEngine.Random.Range(1, 40);
            sukses.SetActive(true);
        }
        else {
            kurangduit.SetActive(true);
        }
    }
    /// <summary>
    /// Costs 170000 gold. Three separate ifs come before the else-if chain, but their ranges don't
    /// overlap, so one reward is given. For randoms 6 the balance goes 170000 to 270000 to 100000.
    /// Bands 11..22 and 26..31 give characters, and both 13..14 and 15..16 set chara5.
    /// </summary>
    public void UNGUCHESTBELI()
    {
        if (Gold.gold >= 170000)
        {
            panelhadiah.SetActive(true);
            if (randoms >= 1 && randoms <= 5) // 50k Coint
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            if (randoms >= 6 && randoms <= 10) //100k coint
            {
                Gold.gold += 100000;
                gold6.SetActive(true);
            }
            if (randoms >= 11 && randoms <= 12) // Chara cebol 
            {
                statusPLAYER.chara2 = 2;
                CHARA2.SetActive(true);
            }
            else if (randoms >= 13 && randoms <= 14) //Chara5 
            {
                statusPLAYER.chara5 = 5;
                CHARA5.SetActive(true);
            }
            else if (randoms >= 15 && randoms <= 16)//Chara 5 
            {
                statusPLAYER.chara5 = 5;
                CHARA5.SetActive(true);
            }
            else if (randoms >= 17 && randoms <= 18)
            {
                statusPLAYER.chara6 = 6;
                CHARA6.SetActive(true);
            }
            else if (randoms >= 19 && randoms <= 20)
            {
                statusPLAYER.chara3 = 3;
                CHARA3.SetActive(true);
            }
            else if (randoms >= 21 && randoms <= 22)
            {
                statusPLAYER.chara4 = 4;
                CHARA4.SetActive(true);
            }
            else if (randoms >= 23 && randoms <= 25)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 26 && randoms <= 27)
            {
                statusPLAYER.chara7 = 7;
                CHARA7.SetActive(true);
            }
            else if (randoms >= 28 && randoms <= 29)
            {
                statusPLAYER.chara8 = 8;
                CHARA8.SetActive(true);
            }
            else if (randoms >= 30 && randoms <= 31)
            {
                statusPLAYER.chara2 = 2;
                CHARA2.SetActive(true);
            }
            else if (randoms >= 32 && randoms <= 33)
            {
                Gold.gold += 100000;
                gold6.SetActive(true);
            }
            else if (randoms >= 34 && randoms <= 35)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 36 && randoms <= 37)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 38 && randoms <= 38)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 39 && randoms <= 39)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            else if (randoms >= 40 && randoms <= 40)
            {
                Gold.gold += 50000;
                gold5.SetActive(true);
            }
            Gold.gold -= 170000;
            randoms = UnityEngine.Random.Range(1, 40);
            sukses.SetActive(true);
        }
        else
        {
            kurangduit.SetActive(true);
        }
    }
    /// <summary>
    /// Only Finished pays. randoms isn't rerolled here, so successive finished ads give the same
    /// reward until another method changes randoms. Bands: 1..5 darah, 6..9 rage, 10..13 hidup,
    /// 14..16 and 38..40 one of every potion, 17..32 gold from 10k to 100k, 33..37 one character
    /// each.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                panelhadiah.SetActive(true);
                if (randoms >= 1 && randoms <= 5)
                {
                    powerPotion.darah += 1;
                    darah.SetActive(true);
                }
                else if (randoms >= 6 && randoms <= 9)
                {
                    powerPotion.rage += 1;
                    rage.SetActive(true);
                }
                else if (randoms >= 10 && randoms <= 13)
                {
                    powerPotion.hidup += 1;
                    rebirth.SetActive(true);
                }
                else if (randoms == 14 || randoms == 15 || randoms == 16)
                {
                    powerPotion.shield += 1;
                    powerPotion.rage += 1;
                    powerPotion.darah += 1;
                    powerPotion.hidup += 1;
                    powerPotion.petir += 1;
                    allinone.SetActive(true);
                }
                else if (randoms >= 17 && randoms <= 20)
                {
                    Gold.gold += 10000;
                    gold2.SetActive(true);
                }
                else if (randoms >= 21 && randoms <= 23)
                {
                    Gold.gold += 20000;
                    gold3.SetActive(true);
                }
                else if (randoms >= 24 && randoms <= 26)
                {
                    Gold.gold += 30000;
                    gold4.SetActive(true);
                }
                else if (randoms >= 27 && randoms <= 29)
                {
                    Gold.gold += 50000;
                    gold5.SetActive(true);
                }
                else if (randoms >= 30 && randoms <= 32)
                {
                    Gold.gold += 100000;
                    gold6.SetActive(true);
                }
                else if (randoms >= 33 && randoms <= 33)
                {
                    statusPLAYER.chara2 = 2;
                    CHARA2.SetActive(true);
                }
                else if (randoms >= 34 && randoms <= 34)
                {
                    statusPLAYER.chara3 = 3;
                    CHARA3.SetActive(true);
                }
                else if (randoms >= 35 && randoms <= 35)
                {
                    statusPLAYER.chara4 = 4;
                    CHARA4.SetActive(true);
                }
                else if (randoms >= 36 && randoms <= 36)
                {
                    statusPLAYER.chara5 = 5;
                    CHARA5.SetActive(true);
                }
                else if (randoms >= 37 && randoms <= 37)
                {
                    statusPLAYER.chara6 = 6;
                    CHARA6.SetActive(true);
                }
                else if (randoms >= 38 && randoms <= 40)
                {
                    powerPotion.shield += 1;
                    powerPotion.rage += 1;
                    powerPotion.darah += 1;
                    powerPotion.hidup += 1;
                    powerPotion.petir += 1;
                    allinone.SetActive(true);
                }
                // Restarts the ad timer and marks the ad as used; Update then hides aktiftombol on
                // ad instances until waktubuatmuncul reaches 100 again.
                DontDestroyInter.waktubuatmuncul = 0;
                DontDestroyInter.saveannya = 10;
                break;
            // Skipped and Failed leave saveannya and waktubuatmuncul unchanged.
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    /// <summary>
    /// Fed by Gold.winchestsilver; zeroing it stops Update from pinning it at 4 and showing the
    /// button again. Bands: 1..5 and 34..40 darah, 6..10 rage, 11..13 shield, 14..18 petir, 19..21
    /// hidup, 22..23 every potion, 24..29 5k gold, 30..33 10k gold. randoms is not rerolled.
    /// </summary>
    public void SILVERCHEST()
    {
        Gold.winchestsilver = 0;

        panelhadiah.SetActive(true);

        if (randoms >= 1 && randoms <= 5)
        {
            powerPotion.darah += 1;
            darah.SetActive(true);
        }
        else if (randoms >= 6 && randoms <= 10)
        {
            powerPotion.rage += 1;
            rage.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 13)
        {
            powerPotion.shield += 1;
            shield.SetActive(true);
        }
        else if (randoms >= 14 && randoms <= 18)
        {
            powerPotion.petir += 1;
            petir.SetActive(true);
        }
        else if (randoms >= 19 && randoms <= 21)
        {
            powerPotion.hidup += 1;
            rebirth.SetActive(true);
        }
        else if (randoms >= 22 && randoms <= 23)
        {
            powerPotion.shield += 1;
            powerPotion.rage += 1;
            powerPotion.darah += 1;
            powerPotion.hidup += 1;
            powerPotion.petir += 1;
            allinone.SetActive(true);
        }
        else if (randoms >= 24 && randoms <= 29)
        {
            Gold.gold += 5000;
            gold1.SetActive(true);
        }
        else if (randoms >= 30 && randoms <= 33)
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 34 && randoms <= 40)
        {
            powerPotion.darah += 1;
            darah.SetActive(true);
        }
    }

    /// <summary>
    /// Same table as SILVERCHEST except that 34..40 gives rage instead of darah; it zeroes
    /// Gold.winchestbronze, whose threshold in Update is 6.
    /// </summary>
    public void BRONZECHEST()
    {
        Gold.winchestbronze = 0;

        panelhadiah.SetActive(true);

        if (randoms >= 1 && randoms <= 5)
        {
            powerPotion.darah += 1;
            darah.SetActive(true);
        }
        else if (randoms >= 6 && randoms <= 10)
        {
            powerPotion.rage += 1;
            rage.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 13)
        {
            powerPotion.shield += 1;
            shield.SetActive(true);
        }
        else if (randoms >= 14 && randoms <= 18)
        {
            powerPotion.petir += 1;
            petir.SetActive(true);
        }
        else if (randoms >= 19 && randoms <= 21)
        {
            powerPotion.hidup += 1;
            rebirth.SetActive(true);
        }
        else if (randoms >= 22 && randoms <= 23)
        {
            powerPotion.shield += 1;
            powerPotion.rage += 1;
            powerPotion.darah += 1;
            powerPotion.hidup += 1;
            powerPotion.petir += 1;
            allinone.SetActive(true);
        }
        else if (randoms >= 24 && randoms <= 29)
        {
            Gold.gold += 5000;
            gold1.SetActive(true);
        }
        else if (randoms >= 30 && randoms <= 33)
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 34 && randoms <= 40)
        {
            powerPotion.rage += 1;
            rage.SetActive(true);
        }
    }

    /// <summary>
    /// Same reward table as REWARDCHEST; it zeroes Gold.winchestgold (threshold 10) and doesn't
    /// reroll randoms.
    /// </summary>
    public void GOLDCHEST()
    {
        Gold.winchestgold = 0;

        panelhadiah.SetActive(true);

        if (randoms >= 1 && randoms <= 5) //coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        if (randoms >= 6 && randoms <= 6) //chara7 
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        else if (randoms >= 7 && randoms <= 7) //chara8
        {
            statusPLAYER.chara8 = 8;
            CHARA8.SetActive(true);
        }
        else if (randoms >= 8 && randoms <= 8)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 9 && randoms <= 9)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 10 && randoms <= 10)//coint 50k 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 15) //chara6 
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 16 && randoms <= 20)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 21 && randoms <= 25)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 26 && randoms <= 30)//coint 30k 
        {
            Gold.gold += 30000;
            gold4.SetActive(true);
        }
        else if (randoms >= 31 && randoms <= 35)//coint 50k 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 36 && randoms <= 40)//coint 100k 
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }

    }

    /// <summary>
    /// Zeroes Gold.winchestungu (threshold 30) and pays from a single else-if chain; unlike the
    /// other chests that take no gold, it moves randoms on afterwards.
    /// </summary>
    public void UNGUCHEST()
    {
        Gold.winchestungu = 0;

        panelhadiah.SetActive(true);
        if (randoms >= 1 && randoms <= 5) // 50k Coint
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 6 && randoms <= 10) //100k coint
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 12) // Chara cebol 
        {
            statusPLAYER.chara2 = 2;
            CHARA2.SetActive(true);
        }
        else if (randoms >= 13 && randoms <= 14) // 50k coint 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 15 && randoms <= 16)//Chara5 
        {
            statusPLAYER.chara5 = 5;
            CHARA5.SetActive(true);
        }
        else if (randoms >= 17 && randoms <= 18)
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 19 && randoms <= 20)
        {
            statusPLAYER.chara3 = 3;
            CHARA3.SetActive(true);
        }
        else if (randoms >= 21 && randoms <= 22)
        {
            statusPLAYER.chara4 = 4;
            CHARA4.SetActive(true);
        }
        else if (randoms >= 23 && randoms <= 25)
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 26 && randoms <= 27)
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        else if (randoms >= 28 && randoms <= 29)
        {
            statusPLAYER.chara8 = 8;
            CHARA8.SetActive(true);
        }
        else if (randoms >= 30 && randoms <= 31)
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 32 && randoms <= 33)
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }
        else if (randoms >= 34 && randoms <= 35)
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }
        else if (randoms >= 36 && randoms <= 37)
        {
            statusPLAYER.chara5 = 5;
            CHARA5.SetActive(true);
        }
        else if (randoms >= 38 && randoms <= 38)
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 39 && randoms <= 39)
        {
            statusPLAYER.chara8 = 8;
            CHARA8.SetActive(true);
        }
        else if (randoms >= 40 && randoms <= 40)
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        // Adds 1..39 to randoms instead of rerolling it: 30 + 25 = 55, which the next Update wraps
        // to 1, while 10 + 5 = 15 is kept. A chest opened before that Update, with randoms above
        // 40, matches no band and only opens the panel.
        randoms += UnityEngine.Random.Range(1, 40);

    }

    /// <summary>
    /// Table like GOLDCHEST except that 7 gives chara6 and 10 gives chara7; it zeroes
    /// Gold.winchestgoldkill (threshold 150).
    /// </summary>
    public void GOLDKILL()
    {
        Gold.winchestgoldkill = 0;
        panelhadiah.SetActive(true);

        if (randoms >= 1 && randoms <= 5) //coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        if (randoms >= 6 && randoms <= 6) //chara7 
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        else if (randoms >= 7 && randoms <= 7) //chara6
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 8 && randoms <= 8)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 9 && randoms <= 9)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 10 && randoms <= 10)//chara7 
        {
            statusPLAYER.chara7 = 7;
            CHARA7.SetActive(true);
        }
        else if (randoms >= 11 && randoms <= 15) //chara6 
        {
            statusPLAYER.chara6 = 6;
            CHARA6.SetActive(true);
        }
        else if (randoms >= 16 && randoms <= 20)//coint 10k 
        {
            Gold.gold += 10000;
            gold2.SetActive(true);
        }
        else if (randoms >= 21 && randoms <= 25)//coint 20k 
        {
            Gold.gold += 20000;
            gold3.SetActive(true);
        }
        else if (randoms >= 26 && randoms <= 30)//coint 30k 
        {
            Gold.gold += 30000;
            gold4.SetActive(true);
        }
        else if (randoms >= 31 && randoms <= 35)//coint 50k 
        {
            Gold.gold += 50000;
            gold5.SetActive(true);
        }
        else if (randoms >= 36 && randoms <= 40)//coint 100k 
        {
            Gold.gold += 100000;
            gold6.SetActive(true);
        }
    }

    void Update()
    {
        nilairandom = randoms;
        // Wraps to 1 rather than by modulo, so 55 and 79 both become 1.
        if (randoms > 40)
        {
            randoms = 1;
        }

        // Runs before the check at the end, so in a frame where waktubuatmuncul has reached 100
        // the button is hidden and then shown again if an ad is ready.
        if (DontDestroyInter.saveannya == 10 && videoreward == true)
        {
            aktiftombol.SetActive(false);
        }

        // totA and totB keep checking until their threshold is met, then latch off, so the button
        // is shown once.
        if (totA && sekaliA && Gold.sementotalkill >= 30)
        {
            aktiftombol.SetActive(true);
            sekaliA = false;
        }
        if (totB && sekaliB && Gold.sementotalkill >= 200)
        {
            aktiftombol.SetActive(true);
            sekaliB = false;
        }
        // From totC on, the latch clears on the first frame whatever the kill count, so these
        // thresholds are checked only on the first Update after Start.
        if (totC && sekaliC)
        {
            if (Gold.sementotalkill >= 450)
            {
                aktiftombol.SetActive(true);
            }
            sekaliC = false;
        }
        if (totCA && sekaliCA)
        {
            if (Gold.sementotalkill >= 700)
            {
                aktiftombol.SetActive(true);
            }
            sekaliCA = false;
        }
        if (totCB && sekaliCB)
        {
            if (Gold.sementotalkill >= 1000)
            {
                aktiftombol.SetActive(true);
            }
            sekaliCB = false;
        }
        if (totCC && sekaliCC)
        {
            if (Gold.sementotalkill >= 1300)
            {
                aktiftombol.SetActive(true);
            }
            sekaliCC = false;
        }
        if (totCD && sekaliCD)
        {
            if (Gold.sementotalkill >= 1800)
            {
                aktiftombol.SetActive(true);
            }
            sekaliCD = false;
        }
        if (totCE && sekaliCE)
        {
            if (Gold.sementotalkill >= 1800)
            {
                aktiftombol.SetActive(true);
            }
            sekaliCE = false;
        }

        // Once a counter reaches its threshold the button is shown and the counter is clamped to
        // it, so a silver count of 7 becomes 4 until the chest method sets it to 0.
        if (silverchest == true && Gold.winchestsilver >= 4)
        {
            aktiftombol.SetActive(true);
            Gold.winchestsilver = 4;
        }
        if (goldchest == true && Gold.winchestgold >= 10)
        {
            aktiftombol.SetActive(true);
            Gold.winchestgold = 10;
        }
        if (unguchest == true && Gold.winchestungu >= 30)
        {
            aktiftombol.SetActive(true);
            Gold.winchestungu = 30;
        }
        if (bronzechest == true && Gold.winchestbronze >= 6)
        {
            aktiftombol.SetActive(true);
            Gold.winchestbronze = 6;
        }
        if (goldkill == true && Gold.winchestgoldkill >= 150)
        {
            aktiftombol.SetActive(true);
            Gold.winchestgoldkill = 150;
        }

        // Once the ad timer reaches 100, saveannya is cleared so the hide check above stops. The
        // button then appears as soon as Advertisement.IsReady reports an ad, and this runs every
        // frame while the timer stays at or above 100.
        if (DontDestroyInter.waktubuatmuncul >= 100)
        {
            DontDestroyInter.saveannya = 0;
            if (Advertisement.IsReady() && videoreward)
            {
                aktiftombol.SetActive(true);
            }
        }
    }

  
}
