using UnityEngine;

/// <summary>
/// The text typed with the letter keys: btninput appends to it and btnrecover clears it.
/// </summary>
public class target : MonoBehaviour
{
    public static string tulisan;
}
