using UnityEngine;

public class HeliMainFan : MonoBehaviour
{
    public int Speed; 

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Speed is degrees per frame, so the spin rate follows the frame rate. A Speed of 10 at 60
        // fps gives 600 degrees a second.
        transform.Rotate(0, Speed, 0);
    }
}
