using UnityEngine;

/// <summary>
/// On the object tagged "Canon". Loads a bomb, throws it toward the point where the player lets go
/// of the screen, and loads the next RelodingDelayUpg.RealoadDelay seconds later.
/// </summary>
public class canon : MonoBehaviour
{
    public GameObject bombinstance;
    public float ThrowSpeed = 20f;
    GameObject loadedBomb;
    float nextLoad;

    void Update()
    {
        if (loadedBomb == null && Time.time >= nextLoad)
        {
            loadedBomb = Instantiate(bombinstance, transform.position, Quaternion.identity);
        }

        // A release that ends a drag of the shop's scrollbar throws nothing.
        if (loadedBomb != null && Input.GetMouseButtonUp(0) && !HoverOverScrollbar.IsDragging)
        {
            Vector3 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            target.z = transform.position.z;
            Vector3 direction = (target - transform.position) / Vector3.Distance(target, transform.position);
            loadedBomb.GetComponent<Rigidbody2D>().velocity = direction * ThrowSpeed;
            loadedBomb.GetComponent<bomb>().OnThrow();
            loadedBomb = null;
            nextLoad = Time.time + RelodingDelayUpg.RealoadDelay;
        }
    }
}
