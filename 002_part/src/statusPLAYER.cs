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
}
