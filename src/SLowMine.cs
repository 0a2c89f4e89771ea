using UnityEngine;

public class SLowMine : MonoBehaviour {


    public GameObject SlowMineRadius;
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Skeleton")
        {
            // Each skeleton contact in the 0.1 s before removal spawns another slow radius.
            Destroy(gameObject, 0.1f);
            Instantiate(SlowMineRadius, gameObject.transform.position, Quaternion.identity);
        }

    }
}
