using UnityEngine;

/// <summary>
/// On the object tagged "Tower". Skeletons take currentHealth down; at 0 or below the game is over.
/// </summary>
public class TowerHealth : MonoBehaviour
{
    public float currentHealth;

    /// <summary>
    /// Static fields outlive a scene reload, which is why Start clears them.
    /// </summary>
    public static bool GameOver;
    public static bool IsRegenarating;

    void Start()
    {
        currentHealth = TowerHealthUpg.BaseHealth;
        GameOver = false;
        IsRegenarating = false;
    }

    void Update()
    {
        if (currentHealth <= 0)
        {
            GameOver = true;
        }
    }
}
