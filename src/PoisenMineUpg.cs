/*
 * Runs a five-level shop upgrade that raises the shared DPS value. A UI button calls
 * UpgradePoisenMinelvl to pick the next level. Update then charges Gamemaneger.score as soon as
 * the score covers the cost, sets the new DPS and shows the next price. A level's flag is set only
 * after payment, and the button needs the previous flag before it picks a higher level, so levels
 * are bought in order and each is charged once.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoisenMineUpg : MonoBehaviour
{
    /// <summary>
    /// Static, so other code reads it directly; it is 7 at level 0 and rises to 11, 13, 15, 17 and
    /// 19.
    /// </summary>
    public static float DPS;

    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;

    int lvl =0;

    public Text Cost;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // While no level is picked, the base DPS and the first price are rewritten every frame.
        if (lvl == 0)
        {
            DPS = 7;
            Cost.text = "Cost 400$";
        }

        // Example: score 500 at lvl 1 gives DPS 11 and leaves a score of 100. With less than 400
        // the purchase waits and is checked again each frame.
        if (Gamemaneger.score >= 400 && lvl == 1 && FirstUpgrade == false)
        {
            DPS = 11;

            Cost.text = "Cost 800$";

            Gamemaneger.score -= 400;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 800 && lvl == 2 && SecondeUpgrade == false)
        {
            DPS = 13;

            Cost.text = "Cost 1200$";

            Gamemaneger.score -= 800;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1200 && lvl == 3 && ThirdUpgrade == false)
        {
            DPS = 15;

            Cost.text = "Cost 1600$";

            Gamemaneger.score -= 1200;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 1600 && lvl == 4 && ForthUpgrade == false)
        {
            DPS = 17;

            Cost.text = "Cost 2000$";

            Gamemaneger.score -= 1600;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2000 && lvl == 5 && FifthUpgrade == false)
        {
            DPS = 19;

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 2000;


            FifthUpgrade = true;
        }
    }

    public void UpgradePoisenMinelvl()
    {
        // The thresholds from 50 to 485 only gate picking a level, and the real cost is charged in
        // Update. The ifs run in order, so the last match wins: the highest level whose previous
        // flag is set and whose threshold the score meets.
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;
            Debug.Log(DPS);

        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 2;
            Debug.Log(DPS);
        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;
            Debug.Log(DPS);

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;
            Debug.Log(DPS);

        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;
            Debug.Log(DPS);

        }
    }

}
