using UnityEngine;

/// <summary>
/// How many of each potion the player holds: health, rage, shield, lightning and rebirth.
/// </summary>
public class powerPotion : MonoBehaviour
{
    public static int darah;
    public static int rage;
    public static int shield;
    public static int petir;
    public static int hidup;
}
