using UnityEngine;

public class SlowMineRadius : MonoBehaviour {

    public ParticleSystem SlowMineExplosion;
    // Use this for initialization
    void Start () {
        // The slow area lasts 13 s after it appears.
        Destroy(gameObject, 13f);
        Instantiate(SlowMineExplosion, gameObject.transform.position, Quaternion.identity);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
