/*
 * Controls the player character. Update reads A and D into the static kiri and kanan flags, moves
 * and flips the character, and fades the hit flash. It also spawns splash prefabs and turns the
 * attack number nol into animator triggers. Public methods such as Attack to Attack5, JUMPING,
 * BERUBAH and Rageing set flags or triggers that Update and the animator act on. Several fields
 * are static and read elsewhere, as NPCAI reads rage, so Start resets them. Health is Darah.darah:
 * trigger hits lower it, and at zero it blocks attacks and runs the one-time death step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Gates the A and D key handling and walking; rush and majudikit movement ignore it.
    /// </summary>
    public static bool hidup = true;
    /// <summary>
    /// Grounded flag: cleared by a jump or at zero health, and set again on touching Tanah. Skills
    /// 3 to 5 only start SkillCooldown while it is set.
    /// </summary>
    public static bool bisa = true;
    float kecepatan = 15;
    bool bisakirikanan = true;
    public static bool kiri;
    public static bool kanan;
    bool penandakanan;
    public bool bisanyerang = true;
    public bool bisagerak = true;
    public bool bisakk = true;
    public GameObject prefab;
    public GameObject prefabB;
    public GameObject prefabC;
    public GameObject prefabD;
    public bool splashA;
    public bool splashB;
    public bool splashC;
    public bool splashD;

    public bool mulainol;
    public bool rush;
    public bool nyerang;
    public bool kebalnyerang;
    public static bool rage;

    public static int jumlah;
    public static int jumlahb;
    public static int jumlahc;
    public static int jumlahd;

    /// <summary>
    /// Hit flash value: set to 0 on a hit and raised back toward 1 in Update.
    /// </summary>
    public static float merah;
    public static float merahB;

    public GameObject efekbos;

    bool animbisarun;
    public bool majudikit;
    public static bool kebal;
    bool nyingkir;

    Rigidbody2D rigi;
    /// <summary>
    /// Pending attack number from Attack to Attack5. Update keeps setting its trigger each frame
    /// until mulainol sets it back to 0.
    /// </summary>
    public static int nol;
    public static bool nolstatic;

    public bool skillspecialreset;

    public GameObject shieldest;
    public GameObject InBLACK;
    bool sekali;


    
    Animator animator;
	// Use this for initialization
	void Start ()
    {
        // Static fields outlive a scene load, so counters, flags and flash values are reset here
        // for each new player.
        animbisarun = true;
        jumlah = 0;
        jumlahb = 0;
        jumlahc = 0;
        jumlahd = 0;
        merah = 1;
        merahB = 1;
        nol = 0;
        kebal = false;
        rage = false;
        kiri = false;
        kanan = false;
        rigi = GetComponent<Rigidbody2D>();
        animator = GetComponentInChildren<Animator>();
    }

    private void OnEnable()
    {
        // Arms the one-time death step again each time the object is enabled.
        sekali = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (mulainol)
        {
            nolstatic = true;
        }
        else
        {
            nolstatic = false;
        }
        if (kebal)
        {
            shieldest.SetActive(true);
        }
        if (majudikit)
        {
            transform.Translate(Vector3.right * Time.deltaTime * 9);
        }
        // After a hit merah climbs 0.06 per frame: from 0 it reaches 1.02 on the 17th frame and
        // stops there.
        if (merah < 1)
        {
            merah += 0.06f;
        }

        // Each splash flag spawns its prefab once when it turns on. The counter goes from 0 to 10,
        // so later frames skip the spawn, and turning the flag off sets it to 0 so the next one
        // can spawn.
        if (splashA)
        {
            if (jumlah == 0)
            {
                jumlah += 10;
                Instantiate(prefab, transform.position, transform.rotation);
            }
        }
        else
        {
            jumlah = 0;
        }

        if (splashB)
        {
            if (jumlahb == 0)
            {
                jumlahb = 10;
                Instantiate(prefabB, transform.position, transform.rotation);
            }
        }
        else
        {
            jumlahb = 0;
        }
        if (splashC)
        {
            if (jumlahc == 0)
            {
                jumlahc += 10;
                Instantiate(prefabC, transform.position, transform.rotation);
            }
        }
        else
        {
            jumlahc = 0;
        }
        if (splashD)
        {
            if (jumlahd == 0)
            {
                jumlahd += 10;
                Instantiate(prefabD, transform.position, transform.rotation);
            }
        }
        else
        {
            jumlahd = 0;
        }

        if (bisakk)
        {
            bisakirikanan = true;
        }
        else
        {
            bisakirikanan = false;
        }

        if (bisagerak)
        {
            kecepatan = 15;
        }
        else
        {
            kecepatan = 0;
        }

        if (rage)
        {
            animator.speed = 1.7f;
        }
        else
        {
            animator.speed = 1;
        }

        // GetKey sets a direction on every held frame and GetKeyUp clears it once on release. If
        // hidup is false at release, the flag stays set.
        if (Input.GetKey(KeyCode.D))
        {
            if (hidup)
            {
                kanan = true;
            }
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            if (hidup)
            {
                kanan = false;
            }
        }
        if (Input.GetKey(KeyCode.A))
        {
            if (hidup)
            {
                kiri = true;
            }
        }
        if (Input.GetKeyUp(KeyCode.A))
        {
            if (hidup)
            {
                kiri = false;
            }
        }

        // While mulainol holds, the pending attack is dropped and queued attack triggers are
        // cleared, so triggers set earlier do not fire later.
        if (mulainol)
        {
            nol = 0;
            if (animator.GetBool("attack1"))
            {
                animator.ResetTrigger("attack1");
            }
            if (animator.GetBool("attack2"))
            {
                animator.ResetTrigger("attack2");
            }
            if (animator.GetBool("attack3"))
            {
                animator.ResetTrigger("attack3");
            }
            if (animator.GetBool("attack4"))
            {
                animator.ResetTrigger("attack4");
            }
            if (animator.GetBool("attack5"))
            {
                animator.ResetTrigger("attack5");
            }
        }

        // skillspecialreset clears the skill triggers 2 to 5 but leaves attack1 queued.
        if (skillspecialreset)
        {
            if (animator.GetBool("attack2"))
            {
                animator.ResetTrigger("attack2");
            }
            if (animator.GetBool("attack3"))
            {
                animator.ResetTrigger("attack3");
            }
            if (animator.GetBool("attack4"))
            {
                animator.ResetTrigger("attack4");
            }
            if (animator.GetBool("attack5"))
            {
                animator.ResetTrigger("attack5");
            }
        }


        // At zero health bisa is cleared every frame. sekali limits the death trigger, the
        // Gold.winchestbronze increment and the stop of movement to once per enable.
        if (Darah.darah <= 0)
        {
            bisa = false;
            if (sekali)
            {
                animator.SetTrigger("mati");
                Gold.winchestbronze += 1;
                kanan = false;
                kiri = false;
                sekali = false;
            }
        }
        else
        {
            

            // The basic attack also needs bisanyerang. The skills fire without it, but 3 to 5 only
            // start SkillCooldown while grounded, whereas attack 2 always starts it.
            if (nol == 1 && bisanyerang == true)
            {
                animator.SetTrigger("attack1");
            }

            if (nol == 2)
            {
                skillnocooldown.satu = true;
                SkillCooldown.satu = true;
                animator.SetTrigger("attack2");
            }

            if (nol == 3)
            {
                skillnocooldown.dua = true;
                if (bisa)
                {
                    SkillCooldown.dua = true;
                }
                else
                {
                }
                animator.SetTrigger("attack3");
            }

            if (nol == 4)
            {
                skillnocooldown.tiga = true;
                if (bisa)
                {
                    SkillCooldown.tiga = true;
                }
                else
                {
                }
                animator.SetTrigger("attack4");
            }

            if (nol == 5)
            {
                skillnocooldown.empat = true;
                if (bisa)
                {
                    SkillCooldown.empat = true;
                }
                else
                {
                }
                animator.SetTrigger("attack5");
            }
        }
        

        // The dash moves along local right in both branches; the flip set by walking decides its
        // screen direction.
        if (rush)
        {
            if (penandakanan)
            {
                transform.Translate(Vector3.right * Time.deltaTime * 12);
            }
            else
            {
                transform.Translate(Vector3.right * Time.deltaTime * 12);
            }
        }

        // kiri is checked first, so holding both keys walks left.
        if (bisakirikanan)
        {


            if (kiri)
            {
                if (hidup)
                {
                    transform.Translate(Vector3.right * Time.deltaTime * kecepatan);
                    if (animbisarun)
                        animator.SetBool("run", true);
                    transform.rotation = Quaternion.Euler(0, 180, 0);
                    penandakanan = false;
                }
            }
            else if (kanan)
            {
                if (hidup)
                {
                    transform.Translate(Vector3.right * Time.deltaTime * kecepatan);
                    if (animbisarun)
                        animator.SetBool("run", true);
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    penandakanan = true;
                }
            }
            else
            {
                animator.SetBool("run", false);
            }
        }
        
    }

    /// <summary>
    /// Does nothing during an attack or while airborne. Clearing bisa blocks a second jump until
    /// the character lands on Tanah.
    /// </summary>
    public void JUMPING()
    {
        if (nyerang)
        {
            
        }
        else
        {
            if (bisa)
            {
                animator.SetBool("jump", true);
                animator.SetBool("run", false);
                rigi.velocity = new Vector3(0, 19, 0);
                bisa = false;
            }
        }
        
    }

    /// <summary>
    /// Stops walking before the berubah trigger. The next Update sets a direction again only if its
    /// key is still held.
    /// </summary>
    public void BERUBAH()
    {
        animator.SetBool("run", false);
        kiri = false;
        kanan = false;
        animator.SetTrigger("berubah");
    }

    public void Attack()
    {
        nol = 1;
    }

    public void Attack2()
    {
        nol = 2;
    }

    public void Attack3()
    {
        nol = 3;
    }

    public void Attack4()
    {
        nol = 4;
    }

    public void Attack5()
    {
        nol = 5;
    }

    /// <summary>
    /// Rage starts only while health is above zero, durasirage.durasistatic is 0.95 or more and
    /// bisanyerang is set.
    /// </summary>
    public void Rageing()
    {
        if (Darah.darah <= 0)
        {

        }
        else
        {
            if (durasirage.durasistatic >= .95f && bisanyerang == true)
            {
                animator.SetTrigger("rage");
                rage = true;
            }
        }
    }

    /// <summary>
    /// Clears combo.totalcombo at once and again 0.1 seconds later, after each hit the player
    /// takes.
    /// </summary>
    IEnumerator pluseffect()
    {
        combo.totalcombo = 0;
        yield return new WaitForSeconds(0.1f);
        combo.totalcombo = 0;
        StopCoroutine("pluseffect");
    }

    /// <summary>
    /// After 0.27 seconds, touching the left edge puts the player at x 50.5 and the right edge at x
    /// -50.5, so leaving one side enters the other. InBLACK is shown during the move.
    /// </summary>
    IEnumerator pindahkiri()
    {
        yield return new WaitForSeconds(.27f);
        transform.position = new Vector3(50.5f, -1.5f, 0);
        StopCoroutine("pindahkiri");
    }
    IEnumerator pindahkanan()
    {
        yield return new WaitForSeconds(.27f);
        transform.position = new Vector3(-50.5f, -1.5f, 0);
        StopCoroutine("pindahkanan");
    }

    /// <summary>
    /// Edge triggers are checked before the kebal test, so crossing an edge also works while kebal
    /// is set. Damage is skipped while kebal or kebalnyerang is set.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "bataskiri")
        {
            InBLACK.SetActive(true);
            StartCoroutine("pindahkiri");
        }

        if (col.gameObject.tag == "bataskanan")
        {
            InBLACK.SetActive(true);
            StartCoroutine("pindahkanan");
        }

        if (kebal)
        {
        }
        else
        {
            if (kebalnyerang)
            {

            }
            else
            {
                // Each enemy tag has fixed damage: Enemy 0.015, EnemyRB1 to EnemyRB4 0.02 to 0.035
                // in steps of 0.005, and EnemyGolem to EnemyGolem4 0.04, 0.05, 0.07 and 0.1. Every
                // hit also sets merah to 0, shows efekbos and clears the combo.
                if (col.gameObject.tag == "Enemy")
                {
                    Darah.darah -= 0.015f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyRB1")
                {
                    Darah.darah -= 0.02f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyRB2")
                {
                    Darah.darah -= 0.025f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyRB3")
                {
                    Darah.darah -= 0.03f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyRB4")
                {
                    Darah.darah -= 0.035f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }

                if (col.gameObject.tag == "EnemyGolem")
                {
                    efekbos.SetActive(true);
                    Darah.darah -= 0.04f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyGolem2")
                {
                    efekbos.SetActive(true);
                    Darah.darah -= 0.05f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyGolem3")
                {
                    efekbos.SetActive(true);
                    Darah.darah -= 0.07f;
                    merah = 0;
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
                if (col.gameObject.tag == "EnemyGolem4")
                {
                    Darah.darah -= 0.1f;
                    merah = 0;
                    efekbos.SetActive(true);
                    efekbos.SetActive(true);
                    StartCoroutine("pluseffect");
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
    }

    /// <summary>
    /// Landing on Tanah allows the run animation again, ends the jump and sets bisa again.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Tanah")
        {
            animbisarun = true;
            animator.SetBool("jump", false);
            bisa = true;
        }
    }
}
