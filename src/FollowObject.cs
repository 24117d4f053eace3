using UnityEngine;

public class FollowObject : MonoBehaviour
{
    private GameObject wayPoint;
    private Vector3 wayPointPos;
    private float speed; 
    // Start is called before the first frame update
    void Start()
    {
        wayPoint = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // The target keeps the player's x but has y fixed at 0, so the follower only slides along
        // y = 0.
        wayPointPos = new Vector2(wayPoint.transform.position.x, wayPoint.transform.position.y*0);
        transform.position = Vector2.MoveTowards(transform.position, wayPointPos, speed * Time.deltaTime);
        // The distance is measured to the player's real position, y included. Speed changes after
        // the move, so it takes effect next frame.
        if (Vector3.Distance(this.transform.position, wayPoint.transform.position) > 4.4f)
        {
            speed = 5;
        }
        else
        {
            speed = 0;
        }
    }
}
