using UnityEngine;

public class Poisen_Mine : MonoBehaviour
{
    public GameObject PoisenMineRadius;
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Skeleton" && enabled)
        {
            enabled = false;
            Instantiate(PoisenMineRadius, gameObject.transform.position, Quaternion.identity);
            // The short delay leaves the mine in place, but disabled, so another Skeleton
            // entering within 0.1 s spawns no other radius.
            Destroy(this.gameObject, 0.1f);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
