/*
 * Checks the in-game screen controls: tap to start, the pause toggle, the effect and music volume
 * bars with mute and unmute, the page panels and the gold label. Each test builds the scene
 * through Play and calls a control's method as a button would. It then runs a frame so the scripts
 * apply the change, and reads Gamemaneger's static fields, label texts and bar fill amounts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// A lit bar reads 1 and a cleared bar reads 0.
    /// </summary>
    static float Fill(string bar) => Play.Named(bar).GetComponent<Image>().fillAmount;

    [Fact]
    public void TapToStartUnpausesAndGameTimeRuns()
    {
        // After Load alone the game is paused: game time stands still and the score keeps its
        // start value of 200.
        Play.Load();
        float paused = Time.time;
        Host.Run(1);
        Assert.Equal(paused, Time.time);
        Assert.Equal(200, Gamemaneger.score);

        Play.Find<Gamemaneger>().Tap_To_Start();
        Host.Run(1);

        Assert.False(Gamemaneger.Pause);
        Assert.False(Play.Named("TapToStart").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Time.time > paused + 0.9f);
    }

    [Fact]
    public void PauseStopsGameTimeAndTheCanonUntilPressedAgain()
    {
        Play.Start();
        Gamemaneger manager = Play.Find<Gamemaneger>();
        Text label = Play.Named("PauseResumeText").GetComponent<Text>();

        // PauseGame toggles: this call pauses, and the second call below resumes and flips the
        // label back.
        manager.PauseGame();
        Host.Frame();
        float paused = Time.time;
        Host.Run(1);

        Assert.Equal("RESUME GAME", label.text);
        Assert.Equal(paused, Time.time);
        // While paused, both the cannon and the loaded bomb, found by its Bomb123 tag, are
        // switched off.
        Assert.False(Play.Find<canon>().enabled);
        Assert.False(GameObject.FindWithTag("Bomb123").GetComponent<bomb>().enabled);

        manager.PauseGame();
        Host.Frame();

        Assert.Equal("PAUSE GAME", label.text);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Play.Find<canon>().enabled);
    }

    [Fact]
    public void SoundBarsSetVolumeAndTheGameSoundsFollow()
    {
        Play.Start();
        Gamemaneger manager = Play.Find<Gamemaneger>();
        AudioSource ground = Play.Find<Ground_INS>().GetComponent<AudioSource>();

        manager.VolBarThree();
        Host.Frame();
        Assert.Equal(0.4f, Gamemaneger.Volume);
        // Effect volume is 0.2 per lit bar: with bars 4 and 5 lit it is 0.4.
        Assert.Equal(new[] { 0f, 0f, 0f, 1f, 1f }, new[] { Fill("Vol_Bar1"), Fill("Vol_Bar2"), Fill("Vol_Bar3"), Fill("Vol_Bar4"), Fill("Vol_Bar5") });
        Assert.Equal(0.4f, ground.volume);

        // A lit bar pressed again clears itself and those above it.
        manager.VolBartow();
        Host.Frame();
        Assert.Equal(0.8f, Gamemaneger.Volume);
        Assert.Equal(1, Fill("Vol_Bar2"));

        manager.VolBarFive();
        manager.VolBarFive();
        Host.Frame();
        Assert.Equal(0.2f, Gamemaneger.Volume);

        manager.MuteSoundEffects();
        Host.Frame();
        Assert.Equal(0, Gamemaneger.Volume);
        Assert.Equal(0, Fill("Vol_Bar1"));
        Assert.True(ground.mute);

        manager.UnMuteSoundEffects();
        Host.Frame();
        // Unmuting gives full volume, 1, rather than the 0.2 set before the mute, and lights bar
        // 5.
        Assert.Equal(1, Gamemaneger.Volume);
        Assert.Equal(1, Fill("Vol_Bar5"));
        Assert.False(ground.mute);
    }

    [Fact]
    public void MusicBarsSetMusicVolume()
    {
        Play.Start();
        Gamemaneger manager = Play.Find<Gamemaneger>();

        manager.MVolBarFour();
        Host.Frame();
        // The music bars follow the same rule: with only bar 5 lit the volume is 0.2.
        Assert.Equal(0.2f, Gamemaneger.MVolume);
        Assert.Equal(0, Fill("MVol_Bar4"));
        Assert.Equal(1, Fill("MVol_Bar5"));

        manager.MVolBarOne();
        Host.Frame();
        Assert.Equal(1, Gamemaneger.MVolume);

        manager.MuteMusic();
        Host.Frame();
        Assert.Equal(0, Gamemaneger.MVolume);
        Assert.Equal(0, Fill("MVol_Bar5"));

        manager.UnMuteMusic();
        Host.Frame();
        Assert.Equal(1, Gamemaneger.MVolume);
        Assert.False(Gamemaneger.Mute_Music);
    }

    [Fact]
    public void PanelsToggleAndGoldFollowsTheScore()
    {
        Play.Start();
        GameCanvas_Logic panels = Play.Find<GameCanvas_Logic>();
        Assert.False(panels.UpgradesPage.activeSelf);
        Assert.False(panels.OptionsPage.activeSelf);
        Assert.False(panels.BacKGroundMusicPage.activeSelf);

        panels.UpgradesButtondown();
        panels.MusicPageDown();
        panels.OptionsButtondown();
        Assert.True(panels.UpgradesPage.activeSelf);
        Assert.True(panels.BacKGroundMusicPage.activeSelf);
        Assert.True(panels.OptionsPage.activeSelf);
        // The option button's sound keeps the name of the clip it played last: opening the pages
        // plays one clip and closing them another.
        Assert.Equal("Option_Button", panels.Option_Button.lastClip);

        panels.UpgradesButtondown();
        panels.MusicPageDown();
        panels.OptionsButtondown();
        Assert.False(panels.UpgradesPage.activeSelf);
        Assert.False(panels.BacKGroundMusicPage.activeSelf);
        Assert.False(panels.OptionsPage.activeSelf);
        Assert.Equal("Option_Button2", panels.Option_Button.lastClip);

        Gamemaneger.score = 350;
        Host.Frame();
        // One frame later the gold label shows the score followed by " $".
        Assert.Equal("350 $", panels.gold_text.text);
    }
}
