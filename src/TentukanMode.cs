using UnityEngine;

public class TentukanMode : MonoBehaviour
{
    public int modenobrp;
    public int bunuhberapa;
    public int bunuhberapabos;
    public int waktu=180;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Copies this mode's settings into the shared statics each time the object is enabled, so the
    /// last enabled mode wins. waktu defaults to 180.
    /// </summary>
    void OnEnable()
    {
        PenentuMode.PENENTUMODE = modenobrp;
        survivalMode.bunuhberapa = bunuhberapa;
        survivalMode.bunuhberapabos = bunuhberapabos;
        survivalMode.timer = waktu;
    }
}
