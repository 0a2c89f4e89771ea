/*
 * Plays the game scene step by step to check the battle: the cannon's throw and reload, waves
 * under pause, skeleton attacks, game over and the saved high score, restart and the main menu,
 * the leaderboard, parallax, debris and timed sounds. Each test builds the scene through Play,
 * acts by calling script methods or Host.Tap, moves time with Host.Frame and Host.Run, and then
 * reads Host.objects and static fields. PlayerPrefs and those statics carry over between tests, so
 * the high score tests read the stored best first.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// A bomb counts as loaded while its body is kinematic; once thrown it no longer matches, so
    /// null means the cannon is empty.
    /// </summary>
    static GameObject LoadedBomb() => Host.objects.Find(o => o.name == "Bomb" && o.GetComponent<Rigidbody2D>().isKinematic);

    [Fact]
    public void CanonThrowsTowardThePointerAndReloadsAfterTheDelay()
    {
        Play.Start();
        Host.Frame();
        GameObject bomb = LoadedBomb();
        Assert.Equal((-38f, 0f), (bomb.transform.position.x, bomb.transform.position.y));

        // While the scrollbar is held, a tap throws nothing; after it is let go, the same tap
        // does.
        Play.Find<HoverOverScrollbar>().OnPointerDown(null);
        Host.Tap(10, -12.5f);
        Host.Frame();
        Assert.Same(bomb, LoadedBomb());

        Play.Find<HoverOverScrollbar>().OnPointerUp(null);
        Host.Tap(10, -12.5f);
        Host.Frame();
        Vector2 velocity = bomb.GetComponent<Rigidbody2D>().velocity;
        Assert.Null(LoadedBomb());
        Assert.True(velocity.x > 0);
        // The bomb is aimed from (-38, 0) to the tap at (10, -12.5): dx is 48 and dy is -12.5, so
        // y over x is -12.5 / 48.
        Assert.Equal(-12.5f / 48, velocity.y / velocity.x, 3);

        Host.Run(1);
        Assert.True(bomb == null);
        Assert.Equal(1, Play.Count("BombRadius"));
        // Counted from the throw, the cannon is still empty at RealoadDelay - 0.1 seconds and
        // loaded again by RealoadDelay + 0.1.
        Host.Run(RelodingDelayUpg.RealoadDelay - 1.1f);
        Assert.Null(LoadedBomb());
        Host.Run(0.2f);
        Assert.NotNull(LoadedBomb());
    }

    [Fact]
    public void WavesComeOncePerIntervalOfGameTimeAndWalkLeft()
    {
        Play.Start();
        WaveSpawner spawner = Play.Find<WaveSpawner>();
        Host.Run(spawner.TimeBetweenWaves - 0.1f);
        Assert.Equal(0, WaveSpawner.WaveCount);
        Host.Run(0.2f);
        Assert.Equal(1, WaveSpawner.WaveCount);
        Assert.Equal(1, Play.Count("Skeleton"));

        Play.Find<Gamemaneger>().PauseGame();
        Host.Run(spawner.TimeBetweenWaves);
        Play.Find<Gamemaneger>().PauseGame();
        // With interval T, unpaused game time is now about T + 0.1 + T - 0.2 = 2T - 0.1, short of
        // the second wave; 0.2 more reaches 2T + 0.1.
        Host.Run(spawner.TimeBetweenWaves - 0.2f);
        Assert.Equal(1, WaveSpawner.WaveCount);
        Host.Run(0.2f);

        Assert.Equal(2, WaveSpawner.WaveCount);
        GameObject[] skeletons = Host.objects.Where(o => o.tag == "Skeleton").ToArray();
        Assert.Equal(3, skeletons.Length);
        Assert.All(skeletons, s => Assert.Equal(-spawner.SkeletonSpeed, s.GetComponent<Rigidbody2D>().velocity.x));
        // The two skeletons of the second wave are still beyond x 39, while the first has walked
        // on.
        Assert.Equal(2, skeletons.Count(s => s.transform.position.x > 39));
    }

    [Fact]
    public void SkeletonsStopInRangeAndHitTheTowerAtTheirFireRate()
    {
        Play.Start();
        TowerHealth tower = Play.Find<TowerHealth>();
        Host.Run(45);
        SkeletonAttack skeleton = Play.Find<SkeletonAttack>();
        Assert.True(skeleton.IsAttacking);
        Assert.Equal(0, skeleton.SkeletonRb.velocity.x);
        Assert.True(Vector3.Distance(skeleton.transform.position, tower.transform.position) < skeleton.Distance);

        // lastHit starts as NaN, so both comparisons fail for the first hit and only later gaps
        // are checked against fireRate, with 0.05 slack for the frame step.
        float health = tower.currentHealth, lastHit = float.NaN;
        for (int hits = 0; hits < 4;)
        {
            Host.Frame();
            if (tower.currentHealth < health)
            {
                Assert.Equal(health - skeleton.skDamage, tower.currentHealth);
                Assert.False(Time.time - lastHit < skeleton.fireRate || Time.time - lastHit > skeleton.fireRate + 0.05f);
                health = tower.currentHealth;
                lastHit = Time.time;
                hits++;
            }
        }
    }

    /// <summary>Later waves come a second apart, so the first skeletons are still on their way.</summary>
    static void LoseAtWave(int waves)
    {
        Play.Start();
        WaveSpawner spawner = Play.Find<WaveSpawner>();
        float first = spawner.TimeBetweenWaves;
        spawner.TimeBetweenWaves = 1;
        // With waves at 3 this runs first + 2.1 seconds, just past the waves at first, first + 1
        // and first + 2; with 0 it stops before any wave.
        Host.Run(waves == 0 ? 0.1f : first + waves - 1 + 0.1f);
        Play.Find<TowerHealth>().currentHealth = 0;
        Host.Run(0.1f);
    }

    [Fact]
    public void GameOverShowsTheWaveAndKeepsItAsTheNextHighScore()
    {
        int best = PlayerPrefs.GetInt("WaveHighscore");
        LoseAtWave(best + 1);

        Assert.True(TowerHealth.GameOver);
        Assert.False(Play.Named("DuringGameCanvas").GetComponent<Canvas>().enabled);
        Assert.True(Play.Named("GameOverCanvas").GetComponent<Canvas>().enabled);
        Assert.Equal("You Have Reached Wave " + (best + 1) + " !", Play.Named("CurrentScoreText").GetComponent<Text>().text);
        // The label shows the best from before this game, though the stored value is already best
        // + 1.
        Assert.Equal("HightScore: " + best, Play.Named("HighScoreText").GetComponent<Text>().text);
        Assert.Equal(best + 1, PlayerPrefs.GetInt("WaveHighscore"));

        Play.Start();
        Play.Find<TowerHealth>().currentHealth = 0;
        Host.Run(0.04f);
        Assert.Equal("HightScore: " + (best + 1), Play.Named("HighScoreText").GetComponent<Text>().text);
    }

    [Fact]
    public void RestartRebuildsTheSceneAndMainMenuLeavesIt()
    {
        LoseAtWave(0);
        // The score is moved off its start value so the restart can be seen resetting it.
        Gamemaneger.score = 50;
        GameObject oldTower = Play.Named("Tower");

        Play.Find<Gamemaneger>().RestartGame();
        Host.Run(0.04f);

        Assert.True(oldTower == null);
        Assert.Equal(200, Gamemaneger.score);
        Assert.False(TowerHealth.GameOver);
        Assert.Equal(300, Play.Find<TowerHealth>().currentHealth);
        Assert.True(Play.Named("DuringGameCanvas").GetComponent<Canvas>().enabled);

        Play.Find<Gamemaneger>().LoadMainMenu();
        Host.Frame();
        Assert.Equal("MainMenu", Host.SceneName(Application.loadedLevel));
        Assert.Empty(Host.objects);

        Play.Start();
        Play.Find<GOButtons>().MainMenu();
        Host.Frame();
        Assert.Empty(Host.objects);
    }

    [Fact]
    public void LeaderboardShowsTheReportedWaveAndExitQuits()
    {
        LoseAtWave(PlayerPrefs.GetInt("WaveHighscore") + 1);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        TextWriter console = Console.Out;
        var board = new StringWriter();
        // The stub leaderboard is shown as a log line on the console, so the output is captured
        // here.
        Console.SetOut(board);
        try
        {
            Play.Find<GOButtons>().LoadLeaderBoards();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("Leaderboard YOUR_LEADERBOARD_ID: " + PlayerPrefs.GetInt("WaveHighscore"), board.ToString().Trim());

        Play.Find<GOButtons>().ExitGame();
        Assert.True(Host.QuitRequested);
        // QuitRequested is static, so later tests need it reset.
        Host.QuitRequested = false;
    }

    [Fact]
    public void BackgroundFollowsTheCameraByTheParallaxFactor()
    {
        Play.Start();
        Transform camera = Camera.main.transform;
        camera.position = camera.position + new Vector3(0.9f, 0.5f, 0);
        Host.Frame();
        Vector3 background = Play.Named("Background").transform.position;
        // The background moves by a third of the camera's x shift, 0.9 / 3 = 0.3, and not with its
        // y shift.
        Assert.Equal(0.3f, background.x, 5);
        Assert.Equal(0, background.y);
    }

    [Fact]
    public void DebrisIsPushedLeftAndRight()
    {
        Play.Load();
        Vector2 left = Play.Named("LeftDebris").GetComponent<Rigidbody2D>().velocity;
        Vector2 right = Play.Named("RightDebris").GetComponent<Rigidbody2D>().velocity;
        Assert.Equal((-6f, 6f), (left.x, left.y));
        Assert.Equal((6f, 6f), (right.x, right.y));
    }

    [Fact]
    public void RepeatingSoundsPlayAtTheirTimesUnlessMuted()
    {
        Play.Start();
        Gamemaneger manager = Play.Find<Gamemaneger>();
        AudioSource meteor = Play.Find<stoneroll>().GetComponent<AudioSource>();
        AudioSource monster = Play.Find<MonterSound2>().GetComponent<AudioSource>();
        Assert.True(Play.Find<Ground_INS>().GetComponent<AudioSource>().isPlaying);

        // Muted just before 200 seconds, the meteor sound is not playing 0.3 seconds later.
        Host.Run(199.9f);
        manager.MuteSoundEffects();
        Host.Run(0.3f);
        Assert.False(meteor.isPlaying);
        manager.UnMuteSoundEffects();
        // Unmuted, the monster sound is still off at about 249.8 seconds of running and is playing
        // by 250.2.
        Host.Run(49.6f);
        Assert.False(monster.isPlaying);
        Host.Run(0.4f);
        Assert.True(monster.isPlaying);
        Assert.False(monster.mute);
    }
}
