/*
 * Runs a five-level shop upgrade for the shared MinVelocity and MaxVelocity pair, moving both
 * toward zero at each level. The button method UpgradeSlowMinelvl chooses the target lvl. Update,
 * checked every frame, buys that level once Gamemaneger.score reaches its price, sets the new
 * pair, marks the level bought and shows the next price. Prices rise by 530 per level.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlowMineUpg : MonoBehaviour
{
    /// <summary>
    /// Both are static. In each pair set here, MaxVelocity is the more negative value, for example
    /// -1.3 against -1.2 at level 0.
    /// </summary>
    public static float MinVelocity;
    public static float MaxVelocity;

    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;

    int lvl = 0;

    public Text Cost;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (lvl == 0)
        {
            // The base pair and the first price are rewritten each frame until a level is picked.
            MinVelocity = -1.2f;
            MaxVelocity = -1.3f;
            Cost.text = "Cost 530$";
        }

        // Example: at lvl 1 with score 600, this sets -1.0 and -1.2, takes 530 and leaves 70. The
        // next block needs lvl 2, so it cannot fire in the same frame.
        if(Gamemaneger.score >= 530 && lvl == 1 && FirstUpgrade == false)
        {
            MinVelocity = -1.0f;
            MaxVelocity = -1.2f;

            Cost.text = "Cost 1060$";

            Gamemaneger.score -= 530;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 1060 && lvl == 2 && SecondeUpgrade == false)
        {
            MinVelocity = -0.8f;
            MaxVelocity = -1.0f;

            Cost.text = "Cost 1590$";

            Gamemaneger.score -= 1060;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1590 && lvl == 3 && ThirdUpgrade == false)
        {
            MinVelocity = -0.6f;
            MaxVelocity = -0.8f;

            Cost.text = "Cost 2120$";

            Gamemaneger.score -= 1590;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2120 && lvl == 4 && ForthUpgrade == false)
        {
            MinVelocity = -0.4f;
            MaxVelocity = -0.6f;

            Cost.text = "Cost 2650$";

            Gamemaneger.score -= 2120;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2650 && lvl == 5 && FifthUpgrade == false)
        {
            MinVelocity = -0.2f;
            MaxVelocity = -0.4f;

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 2650;


            FifthUpgrade = true;
        }
    }

    public void UpgradeSlowMinelvl()
    {
        // Only chooses the level and spends no score. Any level above 1 needs the flag of the
        // level before it, so picks follow the purchase order.
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;

        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 2;
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;
            
        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;
            
        }
    }
}
