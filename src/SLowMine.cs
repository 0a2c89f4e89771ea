using UnityEngine;

public class SLowMine : MonoBehaviour {


    public GameObject SlowMineRadius;
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Skeleton" && enabled)
        {
            // Disabled at the first contact, so skeletons touching it in the 0.1 s before removal
            // spawn no second slow radius.
            enabled = false;
            Destroy(gameObject, 0.1f);
            Instantiate(SlowMineRadius, gameObject.transform.position, Quaternion.identity);
        }

    }
}
