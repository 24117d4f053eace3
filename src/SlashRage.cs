/*
 * Enlarges this object once when Player.rage turns on and restores the x and y scale saved in
 * Start when rage turns off.
 */
using UnityEngine;

public class SlashRage : MonoBehaviour
{
    float Xnormal;
    float Ynormal;
    public bool berubah;
    void Start()
    {
        Xnormal = gameObject.transform.localScale.x;
        Ynormal = gameObject.transform.localScale.y;
    }

    void FixedUpdate()
    {
        if (Player.rage == true)
        {
            if (berubah == false)
            {
                // berubah blocks repeat growth: a scale of 1 becomes 2.5, and no larger.
                gameObject.transform.localScale = gameObject.transform.localScale + new Vector3(1.5f, 1.5f, 0f);
                berubah = true;
            }
        }
        else
        {
            gameObject.transform.localScale = new Vector3(Xnormal, Ynormal, 0f);
            berubah = false;
        }
    }
}
