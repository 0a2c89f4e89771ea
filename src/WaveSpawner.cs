using UnityEngine;

/// <summary>
/// Each TimeBetweenWaves seconds of game time starts the next wave: wave N sends N skeletons from
/// the spawn point walking left toward the tower.
/// </summary>
public class WaveSpawner : MonoBehaviour
{
    public static int WaveCount;
    public GameObject Skeleton;
    public Transform SpawnPoint;
    public float TimeBetweenWaves = 20f;
    public float SkeletonSpeed = 3f;
    float countdown;

    void Start()
    {
        WaveCount = 0;
        countdown = TimeBetweenWaves;
    }

    void Update()
    {
        // deltaTime is 0 while paused, so no wave starts then. After game over the count stays at
        // the wave reached, which the game-over screen shows.
        countdown -= Time.deltaTime;
        if (countdown <= 0 && !TowerHealth.GameOver)
        {
            WaveCount++;
            for (int i = 0; i < WaveCount; i++)
            {
                GameObject skeleton = Instantiate(Skeleton, SpawnPoint.position, Quaternion.identity);
                skeleton.GetComponent<Rigidbody2D>().velocity = new Vector2(-SkeletonSpeed, 0);
            }
            countdown = TimeBetweenWaves;
        }
    }
}
