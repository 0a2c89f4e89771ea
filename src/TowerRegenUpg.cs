using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The button picks the level, while Update charges, relabels and raises RegenAmount.
/// </summary>
public class TowerRegenUpg : MonoBehaviour
{
    public bool FirstUpgrade;
    public bool SecondeUpgrade;
    public bool ThirdUpgrade;
    public bool ForthUpgrade;
    public bool FifthUpgrade;

    /// <summary>
    /// Static, so all instances share one level. Start sets it back to 0 with each scene load.
    /// While it is 0, Update keeps RegenAmount at the base heal of 16.
    /// </summary>
    public static int lvl = 0;
    public static float RegenAmount;


    public Text Cost;

    // Start is called before the first frame update
    void Start()
    {
        lvl = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The base amount and the label are refreshed at lvl 0, every frame.
        if (lvl == 0)
        {
            RegenAmount = 16f;
            Cost.text = "Cost 550$";
        }

        // The flag limits this tier to one charge. Score must cover the full 550 before the
        // deduction.
        if (Gamemaneger.score >= 550 && lvl == 1 && FirstUpgrade == false)
        {

            Cost.text = "Cost 1100$";

            Gamemaneger.score -= 550;
            RegenAmount = 19f;


            FirstUpgrade = true;
        }
        if (Gamemaneger.score >= 1100 && lvl == 2 && SecondeUpgrade == false)
        {

            Cost.text = "Cost 1650$";

            Gamemaneger.score -= 1100;
            RegenAmount = 24f;


            SecondeUpgrade = true;
        }
        if (Gamemaneger.score >= 1650 && lvl == 3 && ThirdUpgrade == false)
        {

            Cost.text = "Cost 2200$";

            Gamemaneger.score -= 1650;
            RegenAmount = 29f;


            ThirdUpgrade = true;
        }
        if (Gamemaneger.score >= 2200 && lvl == 4 && ForthUpgrade == false)
        {

            Cost.text = "Cost 2750$";

            Gamemaneger.score -= 2200;
            RegenAmount = 34f;


            ForthUpgrade = true;
        }
        if (Gamemaneger.score >= 2750 && lvl == 5 && FifthUpgrade == false)
        {

            Cost.text = "MaxLevelReached !";

            Gamemaneger.score -= 2750;
            RegenAmount = 38f;


            FifthUpgrade = true;
        }
    }

    /// <summary>
    /// Picks level 1 to 5; its RegenAmount of 19, 24, 29, 34 or 38 takes effect only once Update
    /// charges for it.
    /// </summary>
    public void UpgradeTowerRegenAmountlvl()
    {
        if (Gamemaneger.score >= 50 && FirstUpgrade == false && Gamemaneger.Pause == false)
        {
            lvl = 1;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 85 && FirstUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 2;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 150 && SecondeUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 3;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 285 && ThirdUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 4;
            Debug.Log(lvl);

        }
        if (Gamemaneger.score >= 485 && ForthUpgrade == true && Gamemaneger.Pause == false)
        {
            lvl = 5;
            Debug.Log(lvl);

        }
    }
}
