using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rage meter: an Image whose fill shows durasistatic (0..1). Player.Rageing needs it at 0.95
/// or more; the rage and rebirth potions fill it to 1.
/// </summary>
public class durasirage : MonoBehaviour
{
    public static float durasistatic;
    private Image image;

    // Start is called before the first frame update
    void Start()
    {
        image = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // While rage is on, the meter runs down over 10 seconds of game time; empty, rage ends.
        if (Player.rage)
        {
            durasistatic -= Time.deltaTime / 10;
            if (durasistatic <= 0)
            {
                durasistatic = 0;
                Player.rage = false;
            }
        }
        image.fillAmount = durasistatic;
    }
}
