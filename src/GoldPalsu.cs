/*
 * Fills a Text label with one value, chosen by the first true inspector flag in a fixed order.
 * Each frame it copies values from the statics in Gold, powerPotion and DontDestroyInter.
 * USEPOTION spends one potion of each flagged type when its copied count is above zero. This
 * changes Darah, durasirage, Player, survivalMode or the PETIR object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldPalsu : MonoBehaviour
{
    private int gold;
    private int Blackgold;
    private int collect;
    private int darah;
    private int rage;
    private int shield;
    private int petir;
    private int hidup;
    private int waktustamina;
    public static int collectBLACK;
    public static int collectGOLD;
    public bool black;
    public bool collectat;
    public bool collectBlack;
    public bool collectGold;
    public bool potionDARAH;
    public bool potionRAGE;
    public bool potionSHIELD;
    public bool potionPETIR;
    public bool potionHIDUP;
    public bool totalkill;
    public bool waktustaminaSS;
    public bool CHESTsilver;
    public bool CHESTgold;
    public bool CHESTungu;
    public bool CHESTbronze;
    public bool CHESTgoldkill;
    public bool scoresurvival;
    public GameObject PETIR;
    private int minutes;
    private int seconds;
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }
    private void OnDestroy()
    {

    }
    // Update is called once per frame
    void Update()
    {
        gold = Gold.gold;
        Blackgold = Gold.Blackgold;
        collect = Gold.collect;
        darah = powerPotion.darah;
        rage = powerPotion.rage;
        shield = powerPotion.shield;
        petir = powerPotion.petir;
        hidup = powerPotion.hidup;
        // The countdown is split into minutes and seconds. For example, 599 gives 9 and 59, shown
        // as 09:59, and 65 gives 1 and 5, shown as 01:05.
        minutes = DontDestroyInter.waktuisistamina / 60;
        seconds = DontDestroyInter.waktuisistamina % 60;
        if (waktustaminaSS)
        {
            if(seconds >= 10)
            {
                text.text = "0" + minutes + ":" + seconds;

            }
            if (seconds < 10)
            {
                text.text = "0" + minutes + ":0" + seconds;

            }
        }
        else if(scoresurvival)
        {
            text.text = "DEFEAT : " + Gold.sementotalkill;
        }
        else if (totalkill)
        {
            // When goldkalidua is above 1, the bonus doubles. For example, 5 defeats show +990
            // instead of +495.
            if (statusPLAYER.goldkalidua > 1)
            {
                text.text = "DEFEAT : " + Gold.sementotalkill + "\nHIGHEST : " + Gold.totalkill + "\nGOLD BONUS : +" + (Gold.sementotalkill * 99 * 2) + " +" + collect + " GOLD";

            }
            else
            {
                text.text = "DEFEAT : " + Gold.sementotalkill + "\nHIGHEST : " + Gold.totalkill + "\nGOLD BONUS : +" + (Gold.sementotalkill * 99) + " +" + collect + " GOLD";

            }
        }
        else if(potionDARAH)
        {
            text.text = "" + darah;
        }
        else if (potionRAGE)
        {
            text.text = "" + rage;
        }
        else if (potionSHIELD)
        {
            text.text = "" + shield;
        }
        else if (potionPETIR)
        {
            text.text = "" + petir;
        }
        else if (potionHIDUP)
        {
            text.text = "" + hidup;
        }
        else if (collectGold)
        {
            text.text = "+" + collectGOLD;
        }
        else if (collectBlack)
        {
            text.text = "+" + collectBLACK;
        }
        else if (collectat)
        {
            text.text = "+" + collect;
        }
        else if (black)
        {
            text.text = "" + Blackgold;
        }
        else if(CHESTsilver)
        {
            text.text = Gold.winchestsilver + "/4 WIN";
        }
        else if (CHESTgold)
        {
            text.text = Gold.winchestgold + "/10 WIN";
        }
        else if (CHESTungu)
        {
            text.text = Gold.winchestungu + "/30 WIN";
        }
        else if (CHESTbronze)
        {
            text.text = Gold.winchestbronze + "/6 LOSE";
        }
        else if (CHESTgoldkill)
        {
            text.text = Gold.winchestgoldkill + "/150 KILL";
        }
        else
        {
            text.text = "" + gold;
        }

        // These clamps change only the local copies, which are read again from Gold at the start
        // of the next Update.
        if (gold <= 0)
        {
            gold = 0;
        }
        if (Blackgold <= 0)
        {
            Blackgold = 0;
        }
    }
    /// <summary>
    /// Availability is checked against the counts copied in the last Update, while the decrements
    /// go to the powerPotion statics.
    /// </summary>
    public void USEPOTION()
    {
        // While darah is at zero, the four ordinary potions do nothing. Only the potionHIDUP block
        // sits outside this guard, so it still works after darah has run out.
        if(Darah.darah <= 0)
        {

        }
        else
        {
            // These are separate if checks rather than an else chain, so a component with several
            // potion flags spends one of each.
            if (potionDARAH == true)
            {
                if (darah > 0)
                {
                    Darah.darah = 1;
                    powerPotion.darah -= 1;
                }
            }
            if (potionRAGE == true)
            {
                if (rage > 0)
                {
                    durasirage.durasistatic = 1;
                    powerPotion.rage -= 1;
                }
            }
            if (potionSHIELD == true)
            {
                if (shield > 0)
                {
                    Player.kebal = true;
                    powerPotion.shield -= 1;
                }
            }
            if (potionPETIR == true)
            {
                if (petir > 0)
                {
                    PETIR.SetActive(true);
                    powerPotion.petir -= 1;
                }
            }
        }
        // Undoes the freeze from Darah's coroutine by setting timeScale back to 1. It also refills
        // darah, adds 30 to survivalMode.timer, and turns on kebal and the rage duration together.
        if(potionHIDUP == true)
        {
            if (hidup > 0)
            {
                Time.timeScale = 1;
                Darah.darah = 1;
                survivalMode.timer += 30;
                Player.kebal = true;
                durasirage.durasistatic = 1;
                // Spawns an active clone of PETIR at this object's position instead of turning on
                // the PETIR object itself.
                Instantiate(PETIR, transform.position, transform.rotation).SetActive(true);
                powerPotion.hidup -= 1;
                
            }
        }
    }
}
