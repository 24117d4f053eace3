/*
 * Shows the pedangArage object while Player.rage is set and hides it otherwise, only when player
 * is checked.
 */
using UnityEngine;

public class PlayerRage : MonoBehaviour
{
    public GameObject pedangArage;
    public bool player;

    // Update is called once per frame
    void Update()
    {
        if (player)
        {
            if (Player.rage)
            {
                pedangArage.SetActive(true);
            }
            else
            {
                pedangArage.SetActive(false);
            }
        }
        
    }
}
