/*
 * Sells five bomb damage upgrades for score, in two steps. UpgradeBomgDmglvl, called from outside,
 * only records the requested level in lvl. Update then, on the first frame the score covers that
 * level's price, spends the score, raises the static BombDmg and shows the next price. It also
 * sets that level's flag, so each level is charged once and the next level can be requested.
 */
using UnityEngine;
using UnityEngine.UI;

public class BombDmgUpg : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value; it is 60 until the first purchase.
    /// </summary>
    public static float BombDmg;
    public bool FirstUpgrade=false;
    public bool SecondeUpgrade = false;
    public bool ThirdUpgrade = false;
    public bool ForthUpgrade = false;
    public bool FifthUpgrade = false;
    /// <summary>
    /// Requested level, 0 to 5; only UpgradeBomgDmglvl changes it.
    /// </summary>
    private int lvl = 0;
    public Text Cost;
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        // While nothing has been requested, this resets the damage and the shown price every
        // frame.
        if (lvl == 0)
        {
            BombDmg = 60;
            Cost.text = "Cost 550$";

        }
            // Example: score 600 at lvl 1 leaves 50 score and damage 70. Below 550, lvl stays 1
            // and the purchase goes through later, once the score reaches 550.
            if (Gamemaneger.score >= 550 && lvl == 1 && FirstUpgrade == false)
        {
            BombDmg = 70;
            Cost.text = "Cost 1100$";
            Gamemaneger.score -= 550;
           
            FirstUpgrade = true;
           
        }
        if (Gamemaneger.score >= 1100 && lvl == 2 && SecondeUpgrade == false)
        {
            BombDmg = 80;
            Cost.text = "Cost 1650$";
            Gamemaneger.score -= 1100;
            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1650 && lvl == 3 && ThirdUpgrade == false)
        {
            BombDmg = 90;
            Cost.text = "Cost 2300$";
            Gamemaneger.score -= 1650;
            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2300 && lvl == 4 && ForthUpgrade == false)
        {
            BombDmg = 100;
            Cost.text = "Cost 2850$";
            Gamemaneger.score -= 2300;
            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2850 && lvl == 5 && FifthUpgrade == false)
        {
            BombDmg = 120;
            Cost.text = "MaxLevelReached !";
            Gamemaneger.score -= 2850;
            FifthUpgrade = true;
        }
    }
    public void UpgradeBomgDmglvl()
    {

        // Each later check needs the previous flag, so the last passing check wins; with
        // FirstUpgrade set and SecondeUpgrade not, a call sets lvl 2. Calls do nothing while
        // paused.
        if(Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;
            Debug.Log(lvl);
            
        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true &&Gamemaneger.Pause == false)
        {
            lvl = 2;
            Debug.Log(lvl);

        }
        if(Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;
            Debug.Log(lvl);

        }
        if(Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;
            Debug.Log(lvl);
        }
        if(Gamemaneger.score>= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;
            Debug.Log(lvl);
        }
    }
}
