using UnityEngine;

public class MineBehaviourScript : MonoBehaviour {
	public GameObject ExpMineRadius;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "Skeleton" && enabled) {
			enabled = false;
			// Destroy takes effect at the end of the frame, so the position is still valid for the
			// Instantiate below.
			Destroy (gameObject);
			Instantiate (ExpMineRadius,gameObject.transform.position, Quaternion.identity);

		}
	}
}
