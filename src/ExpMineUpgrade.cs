/*
 * Sells five mine damage upgrades for score, in two steps. UpgradeEXPMinelvl, called from outside,
 * records the requested level in lvl. Update then spends the score and raises the static
 * instancedmg on the first frame the score covers that level's price, setting the level's flag so
 * it is charged once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpMineUpgrade : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; it is 60 until the first purchase and 120 at level 5.
    /// </summary>
    public static float instancedmg;
    public bool FirstUpgrade = false;
    public bool SecondeUpgrade = false;
    public bool ThirdUpgrade = false;
    public bool ForthUpgrade = false;
    public bool FifthUpgrade = false;
    private int lvl = 0;
    public Text Cost;

    

    void update()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Resets the damage and the shown price each frame while nothing is requested.
        if(lvl == 0)
        {
            instancedmg = 60;
            Cost.text = "Cost 500$";
        }
        // Example: score 700 at lvl 1 leaves 200 score, damage 80 and the 1000 price shown.
        if (Gamemaneger.score >= 500 && lvl == 1 && FirstUpgrade == false)
        {
            instancedmg = 80;
            
            Gamemaneger.score -= 500;
            FirstUpgrade = true;
            Cost.text = "Cost 1000$";
        }
        if (Gamemaneger.score >= 1000 && lvl == 2 && SecondeUpgrade == false)
        {
            instancedmg = 90;
            Gamemaneger.score -= 1000;
            Cost.text = "Cost 1500$";
            this.SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1500 && lvl == 3 && ThirdUpgrade == false)
        {
            instancedmg = 100;
            Gamemaneger.score -= 1500;
            Cost.text = "Cost 2000$";
            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2000 && lvl == 4 && ForthUpgrade == false)
        {
            instancedmg = 110;
            Gamemaneger.score -= 2000;
            Cost.text = "Cost 2500$";
            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2500 && lvl == 5 && FifthUpgrade == false)
        {
            instancedmg = 120;
            Gamemaneger.score -= 2500;
            Cost.text = "MaxLevelReached !";
            FifthUpgrade = true;
        }
    }
    public void UpgradeEXPMinelvl()
    {

        // Each later check needs the previous level's flag, so the last check that passes sets
        // lvl; nothing changes while paused.
        if (Gamemaneger.score >= 350 && FirstUpgrade == false && Gamemaneger.Pause == false)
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
