/*
 * Drives a skill object's Animator from the public static request flags satu, dua, tiga and empat,
 * one per skill slot. On each Update, every instance whose STATUSskill flag matches a pending
 * request fires the trigger use1 to use5 named by that slot's statusPLAYER.skill value and then
 * clears the request. The same Update shows or hides the object depending on whether that slot's
 * skill value is above 0.
 */
using UnityEngine;

public class SkillCooldown : MonoBehaviour
{

    public bool STATUSskill1;
    public bool STATUSskill2;
    public bool STATUSskill3;
    public bool STATUSskill4;
    /// <summary>
    /// Cached in Start and used every Update, so the object needs an Animator that defines the
    /// triggers use1 to use5.
    /// </summary>
    private Animator anim;
    int detek;
    /// <summary>
    /// Shared by every instance; setting one to true asks for that slot's skill animation.
    /// </summary>
    public static bool satu;
    public static bool dua;
    public static bool tiga;
    public static bool empat;
    // Use this for initialization
    void Start()
    {
        // Static fields persist across scene loads, so clearing them here discards any request
        // left pending from an earlier scene.
        satu = false;
        dua = false;
        tiga = false;
        empat = false;
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (STATUSskill1 == true)
        {
            // GetBool on a trigger reports whether it is still pending; clearing all five at the
            // start of each frame stops a stale trigger from firing later.
            if (anim.GetBool("use1")) { anim.ResetTrigger("use1"); }
            if (anim.GetBool("use2")) { anim.ResetTrigger("use2"); }
            if (anim.GetBool("use3")) { anim.ResetTrigger("use3"); }
            if (anim.GetBool("use4")) { anim.ResetTrigger("use4"); }
            if (anim.GetBool("use5")) { anim.ResetTrigger("use5"); }
            if (satu == true)
            {
                // A skill value of 1 to 5 fires exactly one trigger; any other value fires
                // nothing, but satu is still cleared below.
                if (statusPLAYER.skill1 == 1) { anim.SetTrigger("use1"); }
                if (statusPLAYER.skill1 == 2) { anim.SetTrigger("use2"); }
                if (statusPLAYER.skill1 == 3) { anim.SetTrigger("use3"); }
                if (statusPLAYER.skill1 == 4) { anim.SetTrigger("use4"); }
                if (statusPLAYER.skill1 == 5) { anim.SetTrigger("use5"); }
                // Clearing the request makes it fire once; if several instances watch slot 1, only
                // the first one to run Update this frame fires it.
                satu = false;
            }
        }
        if (STATUSskill2 == true)
        {
            if (anim.GetBool("use1")) { anim.ResetTrigger("use1"); }
            if (anim.GetBool("use2")) { anim.ResetTrigger("use2"); }
            if (anim.GetBool("use3")) { anim.ResetTrigger("use3"); }
            if (anim.GetBool("use4")) { anim.ResetTrigger("use4"); }
            if (anim.GetBool("use5")) { anim.ResetTrigger("use5"); }
            if (dua == true)
            {
                if (statusPLAYER.skill2 == 1) { anim.SetTrigger("use1"); }
                if (statusPLAYER.skill2 == 2) { anim.SetTrigger("use2"); }
                if (statusPLAYER.skill2 == 3) { anim.SetTrigger("use3"); }
                if (statusPLAYER.skill2 == 4) { anim.SetTrigger("use4"); }
                if (statusPLAYER.skill2 == 5) { anim.SetTrigger("use5"); }
                dua = false;
            }
        }
        if (STATUSskill3 == true)
        {
            if (anim.GetBool("use1")) { anim.ResetTrigger("use1"); }
            if (anim.GetBool("use2")) { anim.ResetTrigger("use2"); }
            if (anim.GetBool("use3")) { anim.ResetTrigger("use3"); }
            if (anim.GetBool("use4")) { anim.ResetTrigger("use4"); }
            if (anim.GetBool("use5")) { anim.ResetTrigger("use5"); }
            if (tiga == true)
            {
                if (statusPLAYER.skill3 == 1) { anim.SetTrigger("use1"); }
                if (statusPLAYER.skill3 == 2) { anim.SetTrigger("use2"); }
                if (statusPLAYER.skill3 == 3) { anim.SetTrigger("use3"); }
                if (statusPLAYER.skill3 == 4) { anim.SetTrigger("use4"); }
                if (statusPLAYER.skill3 == 5) { anim.SetTrigger("use5"); }
                tiga = false;
            }
        }
        if (STATUSskill4 == true)
        {
            if (anim.GetBool("use1")) { anim.ResetTrigger("use1"); }
            if (anim.GetBool("use2")) { anim.ResetTrigger("use2"); }
            if (anim.GetBool("use3")) { anim.ResetTrigger("use3"); }
            if (anim.GetBool("use4")) { anim.ResetTrigger("use4"); }
            if (anim.GetBool("use5")) { anim.ResetTrigger("use5"); }
            if (empat == true)
            {
                if (statusPLAYER.skill4 == 1) { anim.SetTrigger("use1"); }
                if (statusPLAYER.skill4 == 2) { anim.SetTrigger("use2"); }
                if (statusPLAYER.skill4 == 3) { anim.SetTrigger("use3"); }
                if (statusPLAYER.skill4 == 4) { anim.SetTrigger("use4"); }
                if (statusPLAYER.skill4 == 5) { anim.SetTrigger("use5"); }
                empat = false;
            }
        }
        // Visibility follows the slot's skill value: 0 or below hides the object, 1 or above shows
        // it.
        if (STATUSskill1 == true)
        {
            if (statusPLAYER.skill1 < 1)
            {
                gameObject.SetActive(false);
            }
            if (statusPLAYER.skill1 > 0)
            {
                gameObject.SetActive(true);
            }
        }
        if (STATUSskill2 == true)
        {
            if (statusPLAYER.skill2 < 1)
            {
                gameObject.SetActive(false);
            }
            if (statusPLAYER.skill2 > 0)
            {
                gameObject.SetActive(true);
            }
        }
        if (STATUSskill3 == true)
        {
            
            if (statusPLAYER.skill3 < 1)
            {
                gameObject.SetActive(false);
            }
            if (statusPLAYER.skill3 > 0)
            {
                gameObject.SetActive(true);
            }
        }
        if (STATUSskill4 == true)
        {
            if (statusPLAYER.skill4 < 1)
            {
                gameObject.SetActive(false);
            }
            if (statusPLAYER.skill4 > 0)
            {
                gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Goes past the gate only while Player.bisa is true and Player.nolstatic is false.
    /// </summary>
    public void USESKILL()
    {
        if (Player.bisa == true)
        {


            if (Player.nolstatic == false)
            {
                if (STATUSskill1 == true)
                {

                }
                if (STATUSskill2 == true)
                {
                }
                if (STATUSskill3 == true)
                {

                }
                if (STATUSskill4 == true)
                {

                }
            }
        }


    }
  

}
