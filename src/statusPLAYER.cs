using UnityEngine;

/// <summary>
/// The player's progress: the furthest level open, the level picked for this play, allies, gold
/// doubling, the heroes unlocked (charaN holds N once hero N is won) and the skill levels.
/// </summary>
public class statusPLAYER : MonoBehaviour
{
    public static int LEVEL;
    public static int PilihLevel;
    public static int NPC;
    public static int nilaimusuh;
    public static int goldkalidua;
    public static int chara2;
    public static int chara3;
    public static int chara4;
    public static int chara5;
    public static int chara6;
    public static int chara7;
    public static int chara8;
    public static int chara9;
    public static int chara10;
    public static int chara11;
    public static int chara12;
    public static int chara13;
    public static int chara14;
    public static int chara15;
    public static int chara16;
    public static int skill1;
    public static int skill2;
    public static int skill3;
    public static int skill4;

    // Start is called before the first frame update
    void Start()
    {
        // Level 1 is open on a new game; PilihLevel and nilaimusuh are set for one play and are
        // not stored.
        LEVEL = PlayerPrefs.GetInt("LEVEL", 1);
        NPC = PlayerPrefs.GetInt("NPC", 0);
        goldkalidua = PlayerPrefs.GetInt("goldkalidua", 0);
        chara2 = PlayerPrefs.GetInt("chara2", 0);
        chara3 = PlayerPrefs.GetInt("chara3", 0);
        chara4 = PlayerPrefs.GetInt("chara4", 0);
        chara5 = PlayerPrefs.GetInt("chara5", 0);
        chara6 = PlayerPrefs.GetInt("chara6", 0);
        chara7 = PlayerPrefs.GetInt("chara7", 0);
        chara8 = PlayerPrefs.GetInt("chara8", 0);
        chara9 = PlayerPrefs.GetInt("chara9", 0);
        chara10 = PlayerPrefs.GetInt("chara10", 0);
        chara11 = PlayerPrefs.GetInt("chara11", 0);
        chara12 = PlayerPrefs.GetInt("chara12", 0);
        chara13 = PlayerPrefs.GetInt("chara13", 0);
        chara14 = PlayerPrefs.GetInt("chara14", 0);
        chara15 = PlayerPrefs.GetInt("chara15", 0);
        chara16 = PlayerPrefs.GetInt("chara16", 0);
        skill1 = PlayerPrefs.GetInt("skill1", 0);
        skill2 = PlayerPrefs.GetInt("skill2", 0);
        skill3 = PlayerPrefs.GetInt("skill3", 0);
        skill4 = PlayerPrefs.GetInt("skill4", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame, so the stored values always follow the statics.
        PlayerPrefs.SetInt("LEVEL", LEVEL);
        PlayerPrefs.SetInt("NPC", NPC);
        PlayerPrefs.SetInt("goldkalidua", goldkalidua);
        PlayerPrefs.SetInt("chara2", chara2);
        PlayerPrefs.SetInt("chara3", chara3);
        PlayerPrefs.SetInt("chara4", chara4);
        PlayerPrefs.SetInt("chara5", chara5);
        PlayerPrefs.SetInt("chara6", chara6);
        PlayerPrefs.SetInt("chara7", chara7);
        PlayerPrefs.SetInt("chara8", chara8);
        PlayerPrefs.SetInt("chara9", chara9);
        PlayerPrefs.SetInt("chara10", chara10);
        PlayerPrefs.SetInt("chara11", chara11);
        PlayerPrefs.SetInt("chara12", chara12);
        PlayerPrefs.SetInt("chara13", chara13);
        PlayerPrefs.SetInt("chara14", chara14);
        PlayerPrefs.SetInt("chara15", chara15);
        PlayerPrefs.SetInt("chara16", chara16);
        PlayerPrefs.SetInt("skill1", skill1);
        PlayerPrefs.SetInt("skill2", skill2);
        PlayerPrefs.SetInt("skill3", skill3);
        PlayerPrefs.SetInt("skill4", skill4);
    }
}
