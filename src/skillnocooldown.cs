using UnityEngine;

/// <summary>
/// One-shot flags raised by Player for skills 2 to 5, whether grounded or not (SkillCooldown's
/// flags are raised only when grounded).
/// </summary>
public class skillnocooldown : MonoBehaviour
{
    public static bool satu;
    public static bool dua;
    public static bool tiga;
    public static bool empat;
}
