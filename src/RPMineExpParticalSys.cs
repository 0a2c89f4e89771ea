using UnityEngine;

public class RPMineExpParticalSys : MonoBehaviour
{
    public ParticleSystem RPMineExplosion;

    // Start is called before the first frame update
    void Start()
    {
        // Removed after 3 s. Unlike the other explosions, this one plays no sound.
        Destroy(this.gameObject, 3);
}

    // Update is called once per frame
    void Update()
    {
        var emission = RPMineExplosion.emission;
        emission.enabled = true;
    }
}
