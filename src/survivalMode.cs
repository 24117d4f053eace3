using UnityEngine;

/// <summary>
/// Settings of the mode being played, written by TentukanMode: the time limit and how many
/// enemies and bosses must fall; udahmenang is set once the mode is won.
/// </summary>
public class survivalMode : MonoBehaviour
{
    public static bool udahmenang;
    public static int timer;
    public static int bunuhberapa;
    public static int bunuhberapabos;
}
