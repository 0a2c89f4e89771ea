/*
 * Runs the scene's shared game state: static score, pause, mute and volume values that other
 * scripts read, plus the pause, game-over and volume-bar UI. Buttons call the public methods,
 * which only flip flags. Update reads those flags every frame and applies them. While paused it
 * freezes time and the bomb and canon components. Once the tower has fallen it swaps canvases and
 * reports the reached wave. It also turns each group of five volume flags into a Volume or MVolume
 * level. The scene starts paused in Start, and play begins only when Tap_To_Start clears Pause.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;

public class Gamemaneger : MonoBehaviour {

	/// <summary>
	/// Sound-effect level from 0 to 1 in steps of 0.2. Update sets it from the VolBar flags, and
	/// other scripts copy it into their AudioSource volume each frame.
	/// </summary>
	public static float Volume;
	public static float MVolume;
	/// <summary>
	/// Points spent in the shop. Start resets it to 200 and purchases subtract their cost, so
	/// buying an EXPMINE for 200 leaves 0.
	/// </summary>
	public static int score;
    /// <summary>
    /// Best wave read from PlayerPrefs in Start, 0 when nothing is saved. It is the value compared
    /// against and shown on the game-over screen.
    /// </summary>
    public int wave_highscore;
	public static bool Mute;
	public static bool Mute_Music;
	public static bool Pause;
	public Text Pause_Resume;
	/// <summary>
	/// Within each group of five, the true flags always form a prefix: if flag n is true, every
	/// lower flag is true too. This holds because every bar and mute method sets or clears them
	/// that way. Each true flag empties one bar and takes 0.2 off the level.
	/// </summary>
	bool VolBar1;
	bool VolBar2;
	bool VolBar3;
	bool VolBar4;
	bool VolBar5;
	bool MVolBar1;
	bool MVolBar2;
	bool MVolBar3;
	bool MVolBar4;
	bool MVolBar5;
	public Image Vol_Bar1;
	public Image Vol_Bar2;
	public Image Vol_Bar3;
	public Image Vol_Bar4;
	public Image Vol_Bar5;
	public Image MVol_Bar1;
	public Image MVol_Bar2;
	public Image MVol_Bar3;
	public Image MVol_Bar4;
	public Image MVol_Bar5;
    public GameObject StartGame;
    public enum gamestates { Home, settings, Start_Game, During_Game, Pause, Game_Over };
    public static gamestates currentGamestate = gamestates.Home;

    public Canvas DuringGame;
    public Canvas GameOver;
    public Text HighScore;
    public Text CurrentScore;

	/// <summary>
	/// Starts paused with every bar full. Volume itself is only set in Update, where all-false
	/// flags give 1.
	/// </summary>
	void Start () {

		score = 200;
        Pause = true;
		Mute = false;
        Pause_Resume.text = "PAUSE GAME";
		Vol_Bar1.fillAmount = 1;
		Vol_Bar2.fillAmount = 1;
		Vol_Bar3.fillAmount = 1;
		Vol_Bar4.fillAmount = 1;
		Vol_Bar5.fillAmount = 1;
		MVol_Bar1.fillAmount = 1;
		MVol_Bar2.fillAmount = 1;
		MVol_Bar3.fillAmount = 1;
		MVol_Bar4.fillAmount = 1;
		MVol_Bar5.fillAmount = 1;
        wave_highscore = PlayerPrefs.GetInt("WaveHighscore");

    }
	
	

	// Update is called once per frame
	void Update () {
        // This block runs on every frame while TowerHealth.GameOver holds, so the report, the save
        // and the camera move repeat each frame.
        if(TowerHealth.GameOver)
        {
            // The wave count is reported to the leaderboard and saved only when it beats the best
            // loaded at Start. The callback ignores whether the report succeeded.
            if(WaveSpawner.WaveCount>wave_highscore)
            {
                Social.ReportScore(WaveSpawner.WaveCount, "YOUR_LEADERBOARD_ID", (bool success) => {
                });

                PlayerPrefs.SetInt("WaveHighscore", WaveSpawner.WaveCount);
            }
            HighScore.text = "HightScore: " + wave_highscore;
            CurrentScore.text = "You Have Reached Wave " + WaveSpawner.WaveCount + " !";
            DuringGame.enabled = false;
            GameOver.enabled = true;
            // Moves the main camera to a fixed point, keeping z at -10 so it still sits in front
            // of the scene.
            Camera.main.transform.position = new Vector3(-23.5f, 0, -10);
        }

        if (!TowerHealth.GameOver)
        {
            DuringGame.enabled = true;
            GameOver.enabled = false;
        }

        // While paused, the bomb component (if a bomb exists) and the canon component are
        // disabled, all audio is paused and timeScale 0 stops scaled time. Cooldowns elsewhere
        // that subtract Time.deltaTime therefore stop too.
        if (Pause) {
			if (GameObject.FindWithTag("Bomb123") != null) {
				GameObject.FindWithTag("Bomb123").GetComponent<bomb> ().enabled = false;
			}

			GameObject.FindWithTag("Canon").GetComponent<canon> ().enabled = false;
            AudioListener.pause = true;
			Time.timeScale = 0;

		} else if (!Pause) {
			AudioListener.pause = false;
			if (GameObject.FindWithTag("Bomb123") != null) {
				GameObject.FindWithTag("Bomb123").GetComponent<bomb> ().enabled = true;
			}

			GameObject.FindWithTag("Canon").GetComponent<canon> ().enabled = true;
			Time.timeScale = 1;

		}


		// Maps the flag prefix to a level: no flags give 1, one flag 0.8, and so on down to all
		// five giving 0. For example, flags 1 to 3 set gives 0.4 with bars 1 to 3 at fillAmount 0.
		// The else-if only catches the all-false case, because the first test already covers
		// VolBar1 alone.
		if (VolBar1 && !VolBar2 && !VolBar3 && !VolBar4 && !VolBar5) {
			Volume = 0.8f;
			Vol_Bar1.fillAmount = 0;
			Vol_Bar2.fillAmount = 1;
			Vol_Bar3.fillAmount = 1;
			Vol_Bar4.fillAmount = 1;
			Vol_Bar5.fillAmount = 1;
		} else if (!VolBar2 && !VolBar1 && !VolBar3 && !VolBar4 && !VolBar5) {
			Volume = 1f;
			Vol_Bar1.fillAmount = 1;
			Vol_Bar2.fillAmount = 1;
			Vol_Bar3.fillAmount = 1;
			Vol_Bar4.fillAmount = 1;
			Vol_Bar5.fillAmount = 1;
		}

		if (VolBar1 && VolBar2 && !VolBar3 && !VolBar4 && !VolBar5) {
			Volume = 0.6f;
			Vol_Bar1.fillAmount = 0;
			Vol_Bar2.fillAmount = 0;
			Vol_Bar3.fillAmount = 1;
			Vol_Bar4.fillAmount = 1;
			Vol_Bar5.fillAmount = 1;
		}

		if (VolBar1 && VolBar2 && VolBar3 && !VolBar4 && !VolBar5) {
			Volume = 0.4f;
			Vol_Bar1.fillAmount = 0;
			Vol_Bar2.fillAmount = 0;
			Vol_Bar3.fillAmount = 0;
			Vol_Bar4.fillAmount = 1;
			Vol_Bar5.fillAmount = 1;
		}
		if (VolBar1 && VolBar2 && VolBar3 && VolBar4 && !VolBar5) {
			Volume = 0.2f;
			Vol_Bar1.fillAmount = 0;
			Vol_Bar2.fillAmount = 0;
			Vol_Bar3.fillAmount = 0;
			Vol_Bar4.fillAmount = 0;
			Vol_Bar5.fillAmount = 1;
		}

		if (VolBar1 && VolBar2 && VolBar3 && VolBar4 && VolBar5) {
			Volume = 0f;
			Vol_Bar1.fillAmount = 0;
			Vol_Bar2.fillAmount = 0;
			Vol_Bar3.fillAmount = 0;
			Vol_Bar4.fillAmount = 0;
			Vol_Bar5.fillAmount = 0;
		}










		//For Music















		if (MVolBar1 && !MVolBar2 && !MVolBar3 && !MVolBar4 && !MVolBar5) {
			// The same mapping for music: each true MVolBar flag takes 0.2 off MVolume and empties
			// its bar.
			MVolume = 0.8f;
			MVol_Bar1.fillAmount = 0;
			MVol_Bar2.fillAmount = 1;
			MVol_Bar3.fillAmount = 1;
			MVol_Bar4.fillAmount = 1;
			MVol_Bar5.fillAmount = 1;
		} else if (!MVolBar2 && !MVolBar1 && !MVolBar3 && !MVolBar4 && !MVolBar5) {
			MVolume = 1f;
			MVol_Bar1.fillAmount = 1;
			MVol_Bar2.fillAmount = 1;
			MVol_Bar3.fillAmount = 1;
			MVol_Bar4.fillAmount = 1;
			MVol_Bar5.fillAmount = 1;
		}

		if (MVolBar1 && MVolBar2 && !MVolBar3 && !MVolBar4 && !MVolBar5) {
			MVolume = 0.6f;
			MVol_Bar1.fillAmount = 0;
			MVol_Bar2.fillAmount = 0;
			MVol_Bar3.fillAmount = 1;
			MVol_Bar4.fillAmount = 1;
			MVol_Bar5.fillAmount = 1;
		}

		if (MVolBar1 && MVolBar2 && MVolBar3 && !MVolBar4 && !MVolBar5) {
			MVolume = 0.4f;
			MVol_Bar1.fillAmount = 0;
			MVol_Bar2.fillAmount = 0;
			MVol_Bar3.fillAmount = 0;
			MVol_Bar4.fillAmount = 1;
			MVol_Bar5.fillAmount = 1;
		}
		if (MVolBar1 && MVolBar2 && MVolBar3 && MVolBar4 && !MVolBar5) {
			MVolume = 0.2f;
			MVol_Bar1.fillAmount = 0;
			MVol_Bar2.fillAmount = 0;
			MVol_Bar3.fillAmount = 0;
			MVol_Bar4.fillAmount = 0;
			MVol_Bar5.fillAmount = 1;
		}

		if (MVolBar1 && MVolBar2 && MVolBar3 && MVolBar4 && MVolBar5) {
			MVolume = 0f;
			MVol_Bar1.fillAmount = 0;
			MVol_Bar2.fillAmount = 0;
			MVol_Bar3.fillAmount = 0;
			MVol_Bar4.fillAmount = 0;
			MVol_Bar5.fillAmount = 0;
		}

	}

	/// <summary>
	/// Setting all five flags makes Update drive Volume to 0 and empty every bar. Mute is the flag
	/// other scripts check to silence their AudioSource.
	/// </summary>
	public void MuteSoundEffects(){
		Mute = true;


		VolBar1 = true;
		VolBar2 = true;
		VolBar3 = true;
		VolBar4 = true;
		VolBar5 = true;


	}


	/// <summary>
	/// Clearing every flag sends Volume back to 1 on the next Update, whatever level was set before
	/// muting.
	/// </summary>
	public void UnMuteSoundEffects(){
		Mute = false;

		VolBar1 = false;
		VolBar2 = false;
		VolBar3 = false;
		VolBar4 = false;
		VolBar5 = false;

	}

	public void MuteMusic(){
		Mute_Music = true;

		MVolBar1 = true;
		MVolBar2 = true;
		MVolBar3 = true;
		MVolBar4 = true;
		MVolBar5 = true;
	}

	public void UnMuteMusic(){
		Mute_Music = false;

		MVolBar1 = false;
		MVolBar2 = false;
		MVolBar3 = false;
		MVolBar4 = false;
		MVolBar5 = false;
	}




	/// <summary>
	/// Tapping bar one when it is off sets only flag 1, giving 0.8. Tapping it when on clears all
	/// five flags, giving full level.
	/// </summary>
	public void VolBarOne(){
		if (VolBar1 == false) {
			VolBar1 = true;

		} else if (VolBar1 == true) {
			VolBar1 = false;
			VolBar2 = false;
			VolBar3 = false;
			VolBar4 = false;
			VolBar5 = false;

		}

	}
	/// <summary>
	/// Each bar method follows one pattern: tapping bar n when off sets flags 1 to n, and tapping
	/// it when on clears flags n to 5, so the prefix is kept. For example, with flags 1 to 4 set,
	/// VolBartow clears 2 to 5 and leaves only flag 1, which gives 0.8.
	/// </summary>
	public void VolBartow(){
		if (VolBar2 == false) {
			VolBar1 = true;
			VolBar2 = true;

		} else if (VolBar2 == true) {
			VolBar2 = false;
			VolBar3 = false;
			VolBar4 = false;
			VolBar5 = false;

		}

	}
	public void VolBarThree(){
		if (VolBar3 == false) {
			VolBar1 = true;
			VolBar2 = true;
			VolBar3 = true;

		} else if (VolBar3 == true) {
			VolBar3 = false;
			VolBar4 = false;
			VolBar5 = false;

		}

	}
	public void VolBarFour(){
		if (VolBar4 == false) {
			VolBar1 = true;
			VolBar2 = true;
			VolBar3 = true;
			VolBar4 = true;

		} else if (VolBar4 == true) {
			VolBar4 = false;
			VolBar5 = false;

		}

	}
	public void VolBarFive(){
		if (VolBar5 == false) {
			VolBar1 = true;
			VolBar2 = true;
			VolBar3 = true;
			VolBar4 = true;
			VolBar5 = true;

		} else if (VolBar5 == true) {
			VolBar5 = false;

		}

	}   
	/// <summary>
	/// The MVolBar methods repeat the VolBar pattern for the music flags.
	/// </summary>
	public void MVolBarOne(){
		if (MVolBar1 == false) {
			MVolBar1 = true;

		} else if (MVolBar1 == true) {
			MVolBar1 = false;
			MVolBar2 = false;
			MVolBar3 = false;
			MVolBar4 = false;
			MVolBar5 = false;

		}

	}
	public void MVolBartow(){
		if (MVolBar2 == false) {
			MVolBar1 = true;
			MVolBar2 = true;

		} else if (MVolBar2 == true) {
			MVolBar2 = false;
			MVolBar3 = false;
			MVolBar4 = false;
			MVolBar5 = false;

		}

	}
	public void MVolBarThree(){
		if (MVolBar3 == false) {
			MVolBar1 = true;
			MVolBar2 = true;
			MVolBar3 = true;

		} else if (MVolBar3 == true) {
			MVolBar3 = false;
			MVolBar4 = false;
			MVolBar5 = false;

		}

	}
	public void MVolBarFour(){
		if (MVolBar4 == false) {
			MVolBar1 = true;
			MVolBar2 = true;
			MVolBar3 = true;
			MVolBar4 = true;

		} else if (MVolBar4 == true) {
			MVolBar4 = false;
			MVolBar5 = false;

		}

	}
	public void MVolBarFive(){
		if (MVolBar5 == false) {
			MVolBar1 = true;
			MVolBar2 = true;
			MVolBar3 = true;
			MVolBar4 = true;
			MVolBar5 = true;

		} else if (MVolBar5 == true) {
			MVolBar5 = false;

		}

	}   

	/// <summary>
	/// Unpauses the game and hides the start prompt. Until this runs, the Pause = true set in Start
	/// keeps timeScale at 0.
	/// </summary>
	public void Tap_To_Start(){
        Pause = false;
		StartGame.SetActive (false);

	}




	public void LoadMainMenu(){
		SceneManager.LoadScene ("MainMenu");

	}




	/// <summary>
	/// Reloads the current scene by its build index. Static fields keep their values across the
	/// reload, and Start resets only score, Pause and Mute.
	/// </summary>
	public void RestartGame(){
       

        Application.LoadLevel(Application.loadedLevel);
	}

    /// <summary>
    /// Toggles Pause and sets the button label to the action its next press will take.
    /// </summary>
    public void PauseGame()
    {
       
        if(!Pause)
        {
            Pause_Resume.text = "RESUME GAME";
            Pause = true;
        }
        else if(Pause)
        {
            Pause_Resume.text = "PAUSE GAME";
            Pause = false;
        }
    }

}
