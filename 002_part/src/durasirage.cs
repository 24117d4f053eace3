using UnityEngine;

/// <summary>
/// The rage meter; durasistatic runs from 0 to 1.
/// </summary>
public class durasirage : MonoBehaviour
{
    public static float durasistatic;
}
