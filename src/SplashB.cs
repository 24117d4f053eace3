using UnityEngine;
using System.Collections;

public class SplashB : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at 12 units per second in local space, using scaled time.
        this.transform.Translate(Vector3.right * Time.deltaTime * 12.0f);
        // A new timer starts every frame. The first one to finish destroys the object 2 seconds
        // after it appears.
        StartCoroutine("menghilang");
    }

    IEnumerator menghilang()
    {
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
        StopCoroutine("menghilang");
    }
}
