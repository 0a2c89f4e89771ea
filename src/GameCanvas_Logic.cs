/*
 * Drives the in-game canvas. Three button handlers each show or hide one panel and keep its open
 * state in a private flag. Update writes Gamemaneger.score into the gold label every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameCanvas_Logic : MonoBehaviour
{
    public GameObject UpgradesPage;
    public Text gold_text;
    private bool enabeledUpgradePage;
    private bool enabeledOptions;
    public GameObject OptionsPage;
    public Animation Option_Button;
    public GameObject BacKGroundMusicPage;
    private bool enableMusicPage;

    /// <summary>
    /// Hides every panel and clears its flag, so each panel starts closed and the first press of
    /// its button opens it.
    /// </summary>
    private void Awake()
    {
        enabeledUpgradePage = false;
        enabeledOptions = false;
        enableMusicPage = false;
        BacKGroundMusicPage.SetActive(false);
        UpgradesPage.SetActive(false);
        OptionsPage.SetActive(false);
    }
    void Start()
    {

    }
    public void MusicPageDown()
    {
        if (enableMusicPage == false)
        {
            BacKGroundMusicPage.SetActive(true);
            enableMusicPage = true;    

        }
        else if (enableMusicPage == true)
        {
            BacKGroundMusicPage.SetActive(false);
            enableMusicPage = false; 
        }
    }
    public void UpgradesButtondown()
    {
        if (enabeledUpgradePage == false)
        {
            UpgradesPage.SetActive(true);
            enabeledUpgradePage = true;       
        }
        else if(enabeledUpgradePage == true)
        {
            UpgradesPage.SetActive(false);
            enabeledUpgradePage = false; 
        }
        
    }
    
    /// <summary>
    /// Along with toggling the page, this plays one clip on Option_Button when opening and a
    /// different clip when closing, so the button animation follows the page's new state.
    /// </summary>
    public void OptionsButtondown()
    {
        if (enabeledOptions == false)
        
        {
            Option_Button.Play("Option_Button");
            OptionsPage.SetActive(true);
            enabeledOptions = true;
        }
        else if (enabeledOptions == true)
        {
            OptionsPage.SetActive(false);
            enabeledOptions = false;
            Option_Button.Play("Option_Button2");
        }
    }
    void Update()
    {
        gold_text.text = Gamemaneger.score.ToString() + " $";
    }
}
