/*
 * Keeps one object alive across scene loads by using the static created flag, and holds timing
 * counters as statics that other classes read. Each frame it writes nilai, saveannya and
 * waktuisistamina to PlayerPrefs. It also starts or stops the pluswaktu and mengurang coroutines
 * by name. Those coroutines add to waktubuatmuncul or take from waktuisistamina after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class DontDestroyInter : MonoBehaviour
{
    public static int waktubuatmuncul;
    public static int saveannya;
    public static int waktuisistamina;
    public static int nilai;
    public int berapa;
    public static bool bisa;
    private bool keduax;
    private static bool created;
    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID", true);
        waktubuatmuncul = 0;
        bisa = true;
        keduax = false;
        saveannya = 0;
        waktuisistamina = 599;
        // Destroy takes effect at the end of the frame, so a duplicate still runs the rest of
        // Start. That resets the statics and reloads them from PlayerPrefs.
        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;

        }
        else
        {
            Destroy(this.gameObject);
        }
        nilai = 1;
        
        nilai = PlayerPrefs.GetInt("nilai", nilai);
        saveannya = PlayerPrefs.GetInt("saveannya", saveannya);
        waktuisistamina = PlayerPrefs.GetInt("waktuisistamina", waktuisistamina);
    }
    

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("nilai", nilai);
        PlayerPrefs.SetInt("waktuisistamina", waktuisistamina);
        PlayerPrefs.SetInt("saveannya", saveannya);
        berapa = waktubuatmuncul;
        // A new mengurang instance starts on every frame while nilai is zero or less. Each
        // instance takes one from waktuisistamina after its own one-second wait.
        if (nilai <= 0)
        {
            StartCoroutine("mengurang");
        }
        else
        {
            StopCoroutine("mengurang");
        }
        if (bisa)
        {
            StartCoroutine("pluswaktu");
        }
        else
        {
            StopCoroutine("pluswaktu");
        }
        // Once the count reaches 60, it jumps to 100 and the longer 2-second delay applies. bisa
        // turns true again only when waktubuatmuncul is exactly 0.
        if (waktubuatmuncul >= 60)
        {
            bisa = false;
            keduax = true;
            waktubuatmuncul = 100;
        }
        if(waktubuatmuncul == 0)
        {
            bisa = true;
        }
        // When the countdown runs out, nilai goes back to 1 and the countdown restarts at 599,
        // which GoldPalsu shows as 09:59.
        if(waktuisistamina <= 0)
        {
            nilai = 1;
            waktuisistamina = 599;
        }
    }
    private void OnApplicationQuit()
    {
        
    }
    IEnumerator pluswaktu()
    {
        if(keduax == true)
        {
            yield return new WaitForSeconds(2);
        }
        
        else
        {
            yield return new WaitForSeconds(0.8f);
        }
        waktubuatmuncul++;
        StopCoroutine("pluswaktu");
    }
    IEnumerator mengurang()
    {
      
        yield return new WaitForSeconds(1);
        waktuisistamina--;
        StopCoroutine("mengurang");
    }
}
