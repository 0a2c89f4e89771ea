using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the example's scene and looks things up in it.</summary>
static class Play
{
    /// <summary>Loads "Game" as the start does and runs its first frame; the game is paused.</summary>
    public static void Load()
    {
        HoverOverScrollbar.IsDragging = false;
        Time.timeScale = 1;
        GameScene.Register();
        Host.Load("Game");
        Host.Frame();
    }

    /// <summary>Loads "Game", taps to start and runs one frame.</summary>
    public static void Start()
    {
        Load();
        Find<Gamemaneger>().Tap_To_Start();
        Host.Frame();
    }

    public static T Find<T>() where T : class => Host.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static GameObject Named(string name) => Host.objects.Find(o => o.name == name);

    public static int Count(string name) => Host.objects.Count(o => o.name == name);
}
