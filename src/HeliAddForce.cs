/*
 * Launches the Rigidbody once at start with an upward, slightly sideways push and an x-axis spin.
 * On entering a trigger tagged Water it shows the explosion, plays a clip at the main camera if
 * sound is on, and destroys the root object two seconds later.
 */
using UnityEngine;

public class HeliAddForce : MonoBehaviour
{
    public Rigidbody rigidBody;
    public GameObject explode;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        rigidBody = GetComponent<Rigidbody>();
        // Scaled by Time.deltaTime, so the launch strength varies with the frame time at Start.
        rigidBody.AddForce(new Vector3(0.2f, 1, 0)* Time.deltaTime*60000 , ForceMode.Acceleration);
        rigidBody.AddTorque(Vector3.right * Time.deltaTime * 40, ForceMode.Acceleration);	
		print("It is working");
    }

    void Awake()
    {

    }
    void OnEnable()
    {
    }
    void Update()
    {
    }
    void OnTriggerEnter(Collider hit)
    {
        print("Heli Collides with : " + hit.name);
        if (hit.tag == "Water")
        {
            print("Water Collides with me");
            explode.SetActive(true);
            Destroy(gameObject.transform.root.gameObject, 2);
            if (Constants.isSoundOn())
            {
                AudioSource.PlayClipAtPoint(audioClip, Camera.main.transform.position);
            }
        }
    }
}
