using UnityEngine;

public class RightDestructionForce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody2D rb = GetComponent<Rigidbody2D>();

        // One-off push in the default Force mode. Its effect shrinks as mass grows.
        rb.AddForce(new Vector2(300, 300));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
