using UnityEngine;

public class LeftDestructionForce : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Rigidbody2D body = GetComponent<Rigidbody2D> ();
		// A single push up and to the left when the object appears. The object needs a
		// Rigidbody2D.
		body.AddForce (new Vector2 (-300, 300));

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
