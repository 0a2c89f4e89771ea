/*
 * Stops a skeleton once it is closer than Distance to the tower, then subtracts skDamage from the
 * tower's health at most once per fireRate seconds.
 */
using UnityEngine;

public class SkeletonAttack : MonoBehaviour {

    public float Distance;

    private GameObject Tower;

    public Rigidbody2D SkeletonRb;

    private TowerHealth TH;

    public bool IsAttacking;

    public float skDamage;

    public float fireRate = 0.5f;

    private float lastShot;

    void Awake () {
        Tower = GameObject.FindGameObjectWithTag("Tower");

        TH = Tower.GetComponent<TowerHealth>();
    }

    void Start() {
        IsAttacking = false;
    }

    // Update is called once per frame
    void Update () {
        if (Vector3.Distance(this.gameObject.transform.position, Tower.transform.position) < Distance)
        {
            IsAttacking = true;
            SkeletonRb.velocity = new Vector3(0, 0, 0);
            // lastShot starts at 0, so with fireRate 0.5 the first hit lands once Time.time passes
            // 0.5, then every 0.5 s after that. IsAttacking stays true once set.
            if (Time.time > fireRate + lastShot)
            {
                TH.currentHealth -= skDamage;
                lastShot = Time.time;
            }
        }
    }
}
