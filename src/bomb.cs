using UnityEngine;

public class bomb : MonoBehaviour
{

    public GameObject Bomb_Radius;
    canon canon;
    GameObject Canon;
    void Start()
    {
        // The bomb stays kinematic with the big collider radius, so gravity cannot move it until
        // OnThrow runs.
        GetComponent<Rigidbody2D>().isKinematic = true;
        GetComponent<CircleCollider2D>().radius = Constants.bombcolliderradiusbig;

    }

    void FixedUpdate()
    {

        Rigidbody2D body = this.GetComponent<Rigidbody2D>();
        // Only while falling, each physics step scales x by 1.109 and y by 1.28, so the drop
        // speeds up quickly: y of -2 becomes -2.56.
        if (body.velocity.y < 0)
        {
            body.velocity = new Vector2(body.velocity.x * 1.109f, body.velocity.y * 1.28f);
        }

    }

    void Update()
    {
        AudioSource AS = GetComponent<AudioSource>();

        // Volume and mute are read from Gamemaneger every frame, so changes apply while the bomb
        // is alive.
        AS.volume = Gamemaneger.Volume;



        if (Gamemaneger.Mute)
        {
            AS.mute = true;
        }
        else if (!Gamemaneger.Mute)
        {
            AS.mute = false;
        }
    }

    public void OnThrow()
    {

        // The bomb is handed to physics and gets the normal collider radius; it is destroyed after
        // 8 seconds if nothing destroys it sooner.
        GetComponent<Rigidbody2D>().isKinematic = false;
        GetComponent<CircleCollider2D>().radius = Constants.bombcolliderradiusnormal;
        if (!Gamemaneger.Mute)
        {
            AudioSource A = GetComponent<AudioSource>();
            A.PlayDelayed(1);
        }

        Destroy(gameObject, 8);


    }

    void OnCollisionEnter2D(Collision2D Col)
    {

        // Only a bomb tagged "Bomb123" spawns Bomb_Radius at its position and removes itself, on
        // its first collision with anything.
        if (gameObject.tag == "Bomb123")
        {
            Instantiate(Bomb_Radius, gameObject.transform.position, Bomb_Radius.transform.rotation);
            Destroy(gameObject);
        }


    }
}
