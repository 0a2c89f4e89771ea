using UnityEngine;

/// <summary>
/// Touching a "Skeleton"-tagged collider removes the mine and leaves a blast area where it stood.
/// </summary>
public class StunMine : MonoBehaviour
{    
    
    public GameObject StunMineRadius;
     
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Skeleton" && enabled)
        {
            // Only the first contact counts, even with several skeletons in the 0.1 s below.
            enabled = false;
            // Destruction is delayed 0.1 s, so the spawn below still runs on this frame.
            Destroy(gameObject, 0.1f);
            Instantiate(StunMineRadius, gameObject.transform.position, Quaternion.identity);
        }

    }
}
