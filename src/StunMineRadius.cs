/*
 * Lives for 0.1 s and spawns a plasma particle effect at its position when it starts.
 */
using UnityEngine;

public class StunMineRadius : MonoBehaviour
{
    public ParticleSystem PlasmaExplosion;
    void Start()
    {

        Destroy(gameObject, 0.1f);
        Instantiate(PlasmaExplosion, gameObject.transform.position, Quaternion.identity);


    }
}
