/*
 * Handles character choice: sixteen public pick methods, one per character, set the shared static
 * characterno, which Start restores from PlayerPrefs and Update writes back every frame.
 * Characters 2 to 16 stay locked until the matching statusPLAYER.charaN counter reaches that
 * character's number; a locked pick opens its purchase panel instead. After a pick, adventure mode
 * opens panelAD, while survival mode resets PilihLevel, shows the fade, lowers
 * DontDestroyInter.nilai and loads the scene named in surv after a delay. In gameplay or panel
 * scenes the component instead sits on each character object and, in Awake, removes every one
 * whose digameplaycharano differs from characterno.
 */
using UnityEngine;
using System.Collections;

public class SelectChara : MonoBehaviour
{
    /// <summary>
    /// Static, so the choice survives scene loads and is already set when Awake runs in the next
    /// scene; the values 1 to 16 name a character.
    /// </summary>
    public static int characterno;
    /// <summary>
    /// When either of these flags is set, Awake keeps this object only if digameplaycharano equals
    /// characterno.
    /// </summary>
    public bool digameplay;
    public bool digamepanel;
    /// <summary>
    /// The character number this object stands for, compared against characterno in Awake.
    /// </summary>
    public int digameplaycharano;
    /// <summary>
    /// Activated when a survival run starts, so it plays during the 0.9 second wait in gantiscene.
    /// </summary>
    public GameObject fadeoutBLACK;
    /// <summary>
    /// panelbeli2 to panelbeli16 are opened when the player taps a character whose unlock counter
    /// is still below that character's number.
    /// </summary>
    public GameObject panelbeli2;
    public GameObject panelbeli3;
    public GameObject panelbeli4;
    public GameObject panelbeli5;
    public GameObject panelbeli6;
    public GameObject panelbeli7;
    public GameObject panelbeli8;
    public GameObject panelbeli9;
    public GameObject panelbeli10;
    public GameObject panelbeli11;
    public GameObject panelbeli12;
    public GameObject panelbeli13;
    public GameObject panelbeli14;
    public GameObject panelbeli15;
    public GameObject panelbeli16;
    /// <summary>
    /// Opened after any successful pick while iniadventure is true.
    /// </summary>
    public GameObject panelAD;
    /// <summary>
    /// Static mode switch; Update derives modsurvival as its opposite every frame.
    /// </summary>
    public static bool iniadventure;
    /// <summary>
    /// surv holds the scene name that gantiscene loads.
    /// </summary>
    public bool modsurvival; public string surv;
    // Use this for initialization
    void Start()
    {
        // Passing 1 as the GetInt default means a player with no saved choice starts on the first
        // character.
        characterno = 1;
        characterno = PlayerPrefs.GetInt("characterno", characterno);
        
    }

    // Update is called once per frame
    void Update()
    {
        // characterno is public and static, so any writer can change it; saving every frame keeps
        // the stored choice in step with whatever it currently holds.
        PlayerPrefs.SetInt("characterno", characterno);
        // The pick methods read modsurvival rather than iniadventure, so they see the mode as it
        // stood at the last Update.
        if (iniadventure == true)
        {
            modsurvival = false;
        }
        else
        {
            modsurvival = true;
        }

    }

    /// <summary>
    /// Awake runs before Start, so characterno here is the static value carried over from the
    /// previous scene, not the one Start reads from PlayerPrefs. If it lies outside 1 to 16, for
    /// example 0 before any Start has run, no branch matches and the object stays.
    /// </summary>
    void Awake()
    {
        if (digameplay == true)
        {
            // Example: with characterno 3, an object whose digameplaycharano is 5 fails the inner
            // test and is destroyed, while the object whose digameplaycharano is 3 survives,
            // leaving one character.
            if (characterno == 1)
            {
                if (digameplaycharano == 1) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 2)
            {
                if (digameplaycharano == 2) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 3)
            {
                if (digameplaycharano == 3) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 4)
            {
                if (digameplaycharano == 4) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 5)
            {
                if (digameplaycharano == 5) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 6)
            {
                if (digameplaycharano == 6) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 7)
            {
                if (digameplaycharano == 7) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 8)
            {
                if (digameplaycharano == 8) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 9)
            {
                if (digameplaycharano == 9) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 10)
            {
                if (digameplaycharano == 10) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 11)
            {
                if (digameplaycharano == 11) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 12)
            {
                if (digameplaycharano == 12) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 13)
            {
                if (digameplaycharano == 13) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 14)
            {
                if (digameplaycharano == 14) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 15)
            {
                if (digameplaycharano == 15) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 16)
            {
                if (digameplaycharano == 16) { }
                else
                {
                    Destroy(gameObject);
                }
            }
        }
        // Same filter for objects marked as panel pieces; an object with both flags set goes
        // through both passes.
        if (digamepanel == true)
        {
            if (characterno == 1)
            {
                if (digameplaycharano == 1) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 2)
            {
                if (digameplaycharano == 2) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 3)
            {
                if (digameplaycharano == 3) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 4)
            {
                if (digameplaycharano == 4) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 5)
            {
                if (digameplaycharano == 5) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 6)
            {
                if (digameplaycharano == 6) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 7)
            {
                if (digameplaycharano == 7) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 8)
            {
                if (digameplaycharano == 8) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 9)
            {
                if (digameplaycharano == 9) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 10)
            {
                if (digameplaycharano == 10) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 11)
            {
                if (digameplaycharano == 11) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 12)
            {
                if (digameplaycharano == 12) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 13)
            {
                if (digameplaycharano == 13) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 14)
            {
                if (digameplaycharano == 14) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 15)
            {
                if (digameplaycharano == 15) { }
                else
                {
                    Destroy(gameObject);
                }
            }
            if (characterno == 16)
            {
                if (digameplaycharano == 16) { }
                else
                {
                    Destroy(gameObject);
                }
            }
        }

    }

    /// <summary>
    /// The first character needs no unlock check. Here panelAD is opened before the survival steps,
    /// whereas the other pick methods run the survival steps first.
    /// </summary>
    public void SATU()
    {
        characterno = 1;
        if (iniadventure)
        {
            panelAD.SetActive(true);
        }
        if (modsurvival)
        {
            statusPLAYER.PilihLevel = 0;
            // The fade is switched on before gantiscene starts its wait, so it plays while the
            // load is pending.
            fadeoutBLACK.SetActive(true);
            // Each survival pick lowers DontDestroyInter.nilai by one; tapping again before the
            // scene changes lowers it once more and starts another gantiscene.
            DontDestroyInter.nilai--;
            StartCoroutine("gantiscene");
        }
    }
    public void DUA()
    {
        // The unlock counter for character N must be at least N, so chara2 >= 2 unlocks this one;
        // a counter of 0 or 1 opens panelbeli2 and leaves characterno unchanged.
        if (statusPLAYER.chara2 >= 2) { characterno = 2;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                // The load is routed through gantiscene so the fade activated above has 0.9
                // seconds to show.
                StartCoroutine("gantiscene");
            }
            // Once Update has run with the current iniadventure, modsurvival is its opposite, so
            // only one of these two blocks runs per pick.
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli2.SetActive(true);
        }
    }
    public void TIGA()
    {
        // Same unlock rule as DUA: chara3 must be at least 3, otherwise panelbeli3 opens.
        if (statusPLAYER.chara3 >= 3) { characterno = 3;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli3.SetActive(true);
        }
    }
    public void EMPAT()
    {
        if (statusPLAYER.chara4 >= 4) { characterno = 4;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli4.SetActive(true);
        }
    }
    public void LIMA()
    {
        if (statusPLAYER.chara5 >= 5) { characterno = 5;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli5.SetActive(true);
        }
    }
    public void ENAM()
    {
        if (statusPLAYER.chara6 >= 6) { characterno = 6;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli6.SetActive(true);
        }
    }
    public void TUJUH()
    {
        if (statusPLAYER.chara7 >= 7) { characterno = 7;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli7.SetActive(true);
        }
    }
    public void DELAPAN()
    {
        if (statusPLAYER.chara8 >= 8) { characterno = 8;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli8.SetActive(true);
        }
    }
    public void SEMBILAN()
    {
        if (statusPLAYER.chara9 >= 9) { characterno = 9;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli9.SetActive(true);
        }
    }
    public void SEPULUH()
    {
        if (statusPLAYER.chara10 >= 10) { characterno = 10;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli10.SetActive(true);
        }
    }
    public void SEBELAS()
    {
        if (statusPLAYER.chara11 >= 11) { characterno = 11;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli11.SetActive(true);
        }
    }
    public void DUABELAS()
    {
        if (statusPLAYER.chara12 >= 12) { characterno = 12;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli12.SetActive(true);
        }
    }
    public void TIGABELAS()
    {
        if (statusPLAYER.chara13 >= 13) { characterno = 13;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli13.SetActive(true);
        }
    }
    public void EMPATBELAS()
    {
        if (statusPLAYER.chara14 >= 14) { characterno = 14;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli14.SetActive(true);
        }
    }
    public void LIMABELAS()
    {
        if (statusPLAYER.chara15 >= 15) { characterno = 15;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli15.SetActive(true);
        }
    }
    public void ENAMBELAS()
    {
        // Same rule for the last character: chara16 must reach 16, otherwise panelbeli16 opens.
        if (statusPLAYER.chara16 >= 16) { characterno = 16;
            if (modsurvival)
            {
                statusPLAYER.PilihLevel = 0;
                fadeoutBLACK.SetActive(true);
                DontDestroyInter.nilai--;
                StartCoroutine("gantiscene");
            }
            if (iniadventure)
            {
                panelAD.SetActive(true);
            }
        }
        else
        {
            panelbeli16.SetActive(true);
        }
    }
    public void SURVIVALLEVEL()
    {
       
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so this 0.9 second delay only elapses while
    /// Time.timeScale is above 0; the scene named by surv is then loaded.
    /// </summary>
    IEnumerator gantiscene()
    {
        yield return new WaitForSeconds(0.9f);

        Application.LoadLevel(surv);
        StopCoroutine("gantiscene");
    }
}
