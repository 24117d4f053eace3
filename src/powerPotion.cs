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

    // Start is called before the first frame update
    void Start()
    {
        darah = PlayerPrefs.GetInt("darah", 0);
        rage = PlayerPrefs.GetInt("rage", 0);
        shield = PlayerPrefs.GetInt("shield", 0);
        petir = PlayerPrefs.GetInt("petir", 0);
        hidup = PlayerPrefs.GetInt("hidup", 0);
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("darah", darah);
        PlayerPrefs.SetInt("rage", rage);
        PlayerPrefs.SetInt("shield", shield);
        PlayerPrefs.SetInt("petir", petir);
        PlayerPrefs.SetInt("hidup", hidup);
    }
}
