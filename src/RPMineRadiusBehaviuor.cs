/*
 * Spawns the explosion effect at its position and removes itself 0.1 s later.
 */
using UnityEngine;

public class RPMineRadiusBehaviuor : MonoBehaviour {
    public ParticleSystem RPMineExplosion;
	// Use this for initialization
	void Start () {
        Destroy(gameObject, 0.1f);
        Instantiate(RPMineExplosion, gameObject.transform.position, Quaternion.identity);
    }
}
