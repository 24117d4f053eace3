/*
 * Holds the currency and progress counters as statics. Start loads them from PlayerPrefs, and
 * Update writes them back on every frame. The attached Text shows either gold or Blackgold,
 * depending on the black flag. sementotalkill holds the current count, and totalkill keeps the
 * highest count reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gold : MonoBehaviour
{
    public static int gold;
    public static int Blackgold;
    public static int collect;
    public static int totalkill;
    /// <summary>
    /// This is not loaded from PlayerPrefs, so it starts at 0 in each scene where Start runs.
    /// </summary>
    public static int sementotalkill;
    public static int winchestsilver;
    public static int winchestgold;
    public static int winchestungu;
    public static int winchestbronze;
    public static int winchestgoldkill;
    public bool black;
    private Text text;
    // Start is called before the first frame update
    private void Start()
    {
        gold = 0;
        Blackgold = 0;
        sementotalkill = 0;
        totalkill = 0;
        winchestsilver = 0;
        winchestgold = 0;
        winchestungu = 0;
        winchestbronze = 0;
        text = GetComponent<Text>();
        gold = PlayerPrefs.GetInt("gold", gold);
        totalkill = PlayerPrefs.GetInt("totalkill", totalkill);
        Blackgold = PlayerPrefs.GetInt("Blackgold", Blackgold);
        winchestsilver = PlayerPrefs.GetInt("winchestsilver", winchestsilver);
        winchestgold = PlayerPrefs.GetInt("winchestgold", winchestgold);
        winchestungu = PlayerPrefs.GetInt("winchestungu", winchestungu);
        winchestbronze = PlayerPrefs.GetInt("winchestbronze", winchestbronze);
        // winchestgoldkill is not zeroed above, so its fallback is whatever the static already
        // held.
        winchestgoldkill = PlayerPrefs.GetInt("winchestgoldkill", winchestgoldkill);
    }

    /// <summary>
    /// Awake runs before Start, so collect is cleared before any Start or Update reads it.
    /// </summary>
    private void Awake()
    {
        collect = 0;
    }
    // Update is called once per frame
    private void Update()
    {
        PlayerPrefs.SetInt("gold", gold);
        PlayerPrefs.SetInt("Blackgold", Blackgold);
        PlayerPrefs.SetInt("totalkill", totalkill);
        PlayerPrefs.SetInt("winchestsilver", winchestsilver);
        PlayerPrefs.SetInt("winchestgold", winchestgold);
        PlayerPrefs.SetInt("winchestungu", winchestungu);
        PlayerPrefs.SetInt("winchestbronze", winchestbronze);
        PlayerPrefs.SetInt("winchestgoldkill", winchestgoldkill);
        // The highest count follows the current one. For example, a current 12 over a highest of 9
        // makes totalkill 12.
        if (sementotalkill >= totalkill)
        {
            totalkill = sementotalkill;
        }

        // Pressing X adds 200 to the current count and 10 to three of the chest counters. The
        // highest count catches up on the next frame.
        if (Input.GetKeyDown(KeyCode.X))
        {
            sementotalkill += 200;
            winchestgold += 10;
            winchestungu += 10;
            winchestsilver += 10;
        }
        if(black == true)
        {
            text.text = "" + Blackgold;
        }
        else
        {
            text.text = "" + gold;
        }
        // Clamping happens after the text is set, and the save at the top of the next frame uses
        // the clamped value.
        if(gold <= 0)
        {
            gold = 0;
        }
        if (Blackgold <= 0)
        {
            Blackgold = 0;
        }
    }
}
