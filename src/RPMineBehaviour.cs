using UnityEngine;

public class RPMineBehaviour : MonoBehaviour {
    public GameObject RPMineRadius;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Skeleton" && enabled)
        {
            enabled = false;
            // The blast radius keeps the mine's x and z but uses a fixed y of -12.7961.
            Vector3 expPos = new Vector3(gameObject.transform.position.x, -12.7961F, gameObject.transform.position.z);
            Instantiate(RPMineRadius,expPos, Quaternion.identity);
            // The mine stays, disabled, for 0.1 s after contact.
            Destroy(gameObject, 0.1f);
        }
    }
}
