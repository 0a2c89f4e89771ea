using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlike the other shops, the stat changes in the button handler, while Update only charges and
/// relabels.
/// </summary>
public class TowerRegenUpg : MonoBehaviour
{
    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;

    /// <summary>
    /// Static, so all instances share one level. While it is 0, nothing here sets RegenAmount.
    /// </summary>
    public static int lvl = 0;
    public static float RegenAmount;


    public Text Cost;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only the label is refreshed at lvl 0, every frame.
        if (lvl == 0)
        {
            string minCost = "Cost 550$";
            Cost.text = minCost.ToString();
        }

        // The flag limits this tier to one charge. Score must cover the full 550 before the
        // deduction.
        if (Gamemaneger.score >= 550 && lvl == 1 && FirstUpgrade == false)
        {

            string minCost = "Cost 1100$";
            Cost.text = minCost.ToString();

            Gamemaneger.score -= 550;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 1100 && lvl == 2 && SecondeUpgrade == false)
        {

            string minCost = "Cost 1650$";
            Cost.text = minCost.ToString();

            Gamemaneger.score -= 1100;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1650 && lvl == 3 && ThirdUpgrade == false)
        {

            string minCost = "Cost 2200$";
            Cost.text = minCost.ToString();

            Gamemaneger.score -= 1650;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2200 && lvl == 4 && ForthUpgrade == false)
        {

            string minCost = "Cost 2750$";
            Cost.text = minCost.ToString();

            Gamemaneger.score -= 2200;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2750 && lvl == 5 && FifthUpgrade == false)
        {

            string minCost = "MaxLevelReached !";
            Cost.text = minCost.ToString();

            Gamemaneger.score -= 2750;


            FifthUpgrade = true;
        }
    }

    /// <summary>
    /// RegenAmount of 19, 24, 29, 34 or 38 takes effect at the click, before Update charges. A
    /// level chosen but never paid keeps the new amount.
    /// </summary>
    public void UpgradeTowerRegenAmountlvl()
    {
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            RegenAmount = 19f;
            lvl = 1;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            RegenAmount = 24f;
            lvl = 2;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            RegenAmount = 29f;
            lvl = 3;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            RegenAmount = 34f;
            lvl = 4;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            RegenAmount = 38f;
            lvl = 5;
            Debug.Log(lvl);

        }
    }
}
