/*
 * Runs a computer-controlled fighter that chases and attacks an object tagged musuh. Update
 * removes the fighter when statusPLAYER.NPC is too low for its slot and moves it while bisajalan
 * is set. It also sorts the fighter by distance to its target into a chase band and an attack
 * band. Timed coroutines share flags with Update: jalancan turns walking back on, and the
 * waitattack ones fire attack triggers and set majudikit. Then falseinmajudikit and bisakktrue end
 * the lunge and allow turning again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NPCAI : MonoBehaviour {

    public bool bisajalan;
    bool kanan;
    bool panjang;
    int kecepatan;
    GameObject wayPoint;
    GameObject wayPointenemy;
    Animator anim;
    bool pendetek;
    public bool nyerang;
    int bisaattackpertama;
    public int testets;
    Rigidbody2D rigi;

    bool bisacarimusuh;
    bool majudikit;
    bool bisakk;
    bool special;

    public bool npcA;
    public bool npcB;
    public bool npcC;
    public bool npcD;

    /// <summary>
    /// Targeting stays off until mulaifollow has run, and the first attack in range is armed.
    /// </summary>
    void Awake()
    {
        bisacarimusuh = false;
        pendetek = true;
        bisaattackpertama = 1;
        rigi = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }
	// Use this for initialization
	void Start () {
        StartCoroutine("mulaifollow");
        bisakk = true;
        special = false;
    }

    IEnumerator mulaifollow()
    {
        // The int overload of Random.Range excludes its max, so the delay is 0 or 1 second.
        yield return new WaitForSeconds(Random.Range(0, 2));
        wayPointenemy = GameObject.FindWithTag("musuh");
        bisacarimusuh = true;
        StopCoroutine("mulaifollow");
        
    }

    /// <summary>
    /// Ends a lunge. Turning is blocked at once. After 0.28 seconds, or 1 second for a special
    /// attack, the lunge and attack flags clear, and bisakktrue allows turning again 0.2 seconds
    /// later.
    /// </summary>
    IEnumerator falseinmajudikit()
    {
        bisakk = false;
        if (special)
        {
            yield return new WaitForSeconds(1f);
        }
        else
        {
            yield return new WaitForSeconds(0.28f);
        }
        
        majudikit = false;
        nyerang = false;
        StartCoroutine("bisakktrue");
        StopCoroutine("falseinmajudikit");
    }

    IEnumerator bisakktrue()
    {
        StopCoroutine("falseinmajudikit");
        yield return new WaitForSeconds(0.2f);
        bisakk = true;
        special = false;
        StopCoroutine("bisakktrue");
    }

    // Update is called once per frame
    void Update () {
        testets = statusPLAYER.nilaimusuh;
        // Each of npcA to npcD marks a slot that needs at least 1 to 4 in statusPLAYER.NPC. With
        // NPC at 2, slots A and B stay and C and D are destroyed.
        if (npcA)
        {
            if(statusPLAYER.NPC < 1)
            {
                Destroy(gameObject);
            }
        }
        if (npcB)
        {
            if (statusPLAYER.NPC < 2)
            {
                Destroy(gameObject);
            }
        }
        if (npcC)
        {
            if (statusPLAYER.NPC < 3)
            {
                Destroy(gameObject);
            }
        }
        if (npcD)
        {
            if (statusPLAYER.NPC < 4)
            {
                Destroy(gameObject);
            }
        }
        // At y 2.5 or higher the attack1 trigger is set again on every frame.
        if (transform.position.y >= 2.5f)
        {
            anim.SetTrigger("attack1");
        }

        // While majudikit holds, the lunge velocity of 10 in the facing direction is applied again
        // each frame, and falseinmajudikit is started again each frame as well.
        if (majudikit)
        {
            if (kanan)
            {
                rigi.velocity = new Vector3(10, 0, 0);
            }
            else
            {
                rigi.velocity = new Vector3(-10, 0, 0);
            }
            StartCoroutine("falseinmajudikit");
        }

        if (bisajalan)
        {
            anim.SetBool("run", true);
            kecepatan = 8;
            // Both branches move along local right; the y rotation of 0 or 180 set below decides
            // whether that is screen right or left.
            if (kanan)
            {
                transform.Translate(Vector3.right * Time.deltaTime * kecepatan);
            }
            else
            {
                transform.Translate(Vector3.right * Time.deltaTime * kecepatan);
            }
        }
        else
        {
            kecepatan = 0;
            anim.SetBool("run", false);
        }

        // The fighter's animations speed up together with the player's rage state.
        if (Player.rage)
        {
            anim.speed = 1.7f;
        }
        else
        {
            anim.speed = 1;
        }

        if (pendetek)
        {
            // A target destroyed since the last frame is searched for again before it is used.
            if (wayPointenemy == null && bisacarimusuh)
            {
                wayPointenemy = GameObject.FindWithTag("musuh");
            }
            // Beyond 5.1 units the fighter heads for its target: walking resumes after jalancan's
            // delay, waitattack is stopped and the first-strike flag is armed again.
            if (Vector3.Distance(transform.position, wayPointenemy.transform.position) > 5.1f)
            {
                StartCoroutine("jalancan");
                StopCoroutine("waitattack");
                bisaattackpertama = 1;
                if (bisacarimusuh)
                {
                    wayPointenemy = GameObject.FindWithTag("musuh");
                }

                // Facing only changes while bisakk is set, so the fighter does not turn during a
                // lunge or its short recovery.
                if (bisakk)
                {
                    if (wayPointenemy.transform.position.x > transform.position.x)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, 0);
                        kanan = true;
                    }
                    else
                    {
                        transform.rotation = Quaternion.Euler(0, 180, 0);
                        kanan = false;
                    }
                }
            }
            else
            {
                bisajalan = false;
                StopCoroutine("jalancan");
                // This branch only runs at a distance of 5.1 or less, so the attack band is in
                // effect above 2 and up to 5.1. At 2 or closer the fighter only looks for a target
                // again.
                if (Vector3.Distance(transform.position, wayPointenemy.transform.position) > 2 && Vector3.Distance(transform.position, wayPointenemy.transform.position) < 6.5f)
                {
                    if (bisakk)
                    {
                        if (wayPointenemy.transform.position.x > transform.position.x)
                        {
                            transform.rotation = Quaternion.Euler(0, 0, 0);
                            kanan = true;
                        }
                        else
                        {
                            transform.rotation = Quaternion.Euler(0, 180, 0);
                            kanan = false;
                        }
                    }
                    StartCoroutine("JUMPING");

                    StartCoroutine("waitattack");
                    StartCoroutine("waitattack2");
                    StartCoroutine("waitattack5");

                    // The first attack on entering the band fires at once; later ones come from
                    // the waitattack timers.
                    if (bisaattackpertama == 1)
                    {
                        anim.SetTrigger("attack1");
                        majudikit = true;
                        

                        bisaattackpertama = 0;
                    }
                    
                }
                else
                {
                    if (bisacarimusuh)
                    {
                        wayPointenemy = GameObject.FindWithTag("musuh");
                    }
                }
            }
        }
    }

    IEnumerator JUMPING()
    {
        // Int range, so the jump waits a whole 5 to 9 seconds before an upward velocity of 18.
        yield return new WaitForSeconds(Random.Range(5, 10));
        anim.SetBool("jump", true);
        anim.SetBool("run", false);
        rigi.velocity = new Vector3(0, 18, 0);
        StopCoroutine("JUMPING");
    }

    IEnumerator jalancan()
    {
        // Random.Range(1, 2) on ints always yields 1, so walking resumes after one second unless
        // an attack is in progress.
        yield return new WaitForSeconds(Random.Range(1, 2));
        if (nyerang)
        {
        }
        else
        {
            bisajalan = true;
        }
        
        StopCoroutine("jalancan");
    }

    IEnumerator waitattack()
    {
        // The float overload includes both ends, so the basic attack comes 0.4 to 2 seconds after
        // being started.
        yield return new WaitForSeconds(Random.Range(0.4f, 2f));
        anim.SetTrigger("attack1");
        nyerang = true;
        majudikit = true;
        StopCoroutine("waitattack");
    }

    IEnumerator waitattack2()
    {
        // attack2 and attack5 set special, which stretches the lunge to one second in
        // falseinmajudikit.
        yield return new WaitForSeconds(Random.Range(8f, 18));
        anim.SetTrigger("attack2");
        special = true;
        nyerang = true;
        majudikit = true;
        StopCoroutine("waitattack2");
        
    }

    IEnumerator waitattack5()
    {
        yield return new WaitForSeconds(Random.Range(13f, 35f));
        anim.SetTrigger("attack5");
        special = true;
        nyerang = true;
        majudikit = true;
        StopCoroutine("waitattack5");
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        // Touching ground tagged Tanah ends the jump animation.
        if(col.gameObject.tag == "Tanah")
        {
            anim.SetBool("jump", false);
        }
    }
}
