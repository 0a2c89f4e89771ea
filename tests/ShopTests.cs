/*
 * Checks the shop: mines bought by selecting one and tapping the ground, mines going off under
 * skeletons, the fire under the tower, the tower heal, the meteor and the upgrade shops. A select
 * call only sets a pending flag on ScrollShopButtons. The tap that follows places the mine and
 * charges the score, but not while the game is paused, the cooldown runs or the price is not
 * covered. The upgrade theory runs one body for each shop, pressing its button and reading its
 * level by reflection on the names in the Shops table.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    [Fact]
    public void MineNeedsPriceAndUnpausedGameAndIsPlacedOnTheTappedGround()
    {
        Play.Load();
        ScrollShopButtons shop = Play.Find<ScrollShopButtons>();
        Ground_INS ground = Play.Find<Ground_INS>();
        shop.ExpMineSelect();
        // It was selected while still paused, so nothing is pending.
        Assert.False(ScrollShopButtons.EXPMINEToBe_instantiated);

        Play.Find<Gamemaneger>().Tap_To_Start();
        Host.Frame();
        shop.SlowMineSelect();
        Assert.False(ScrollShopButtons.SlowMINEToBe_instantiated);
        shop.StuneMineSelect();
        shop.ExpMineSelect();
        // Selecting the explosive mine replaces the pending stun mine.
        Assert.False(ScrollShopButtons.StunMINEToBe_instantiated);

        Host.Tap(10, -12.5f);

        GameObject mine = Play.Named("ExpMine");
        Assert.Equal(10, mine.transform.position.x);
        // The mine sits at the tapped x, 0.1 above the tapped y: -12.5 becomes -12.4.
        Assert.Equal(-12.4f, mine.transform.position.y);
        // The mine's price of 200 used up the start score of 200.
        Assert.Equal(0, Gamemaneger.score);
        Assert.Equal(CoolDownReduction.ExpMCD, ground.ExpMCD);
        Assert.False(ScrollShopButtons.EXPMINEToBe_instantiated);

        // During the cooldown a tap places nothing and the selection stays.
        Gamemaneger.score = 500;
        shop.ExpMineSelect();
        Host.Run(1);
        Host.Tap(0, -12.5f);
        Assert.Equal(1, Play.Count("ExpMine"));
        Assert.True(ScrollShopButtons.EXPMINEToBe_instantiated);

        // So does a tap without the price once the cooldown is over.
        Host.Run(CoolDownReduction.ExpMCD);
        Gamemaneger.score = 150;
        Host.Tap(0, -12.5f);
        Assert.Equal(1, Play.Count("ExpMine"));
        Assert.True(ScrollShopButtons.EXPMINEToBe_instantiated);
        // The cooldown image reads 0 once the cooldown has run out.
        Assert.Equal(0, Play.Named("EXPCoolDown").GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void EachMineGoesOffWhenASkeletonWalksIn()
    {
        Play.Start();
        ScrollShopButtons shop = Play.Find<ScrollShopButtons>();
        Gamemaneger.score = 5000;
        shop.ExpMineSelect();
        // The mines are laid from x 30 down to x 10, in the path of skeletons walking left from
        // beyond x 39.
        Host.Tap(30, -12.5f);
        shop.StuneMineSelect();
        Host.Tap(25, -12.5f);
        shop.SlowMineSelect();
        Host.Tap(20, -12.5f);
        shop.PoisenMineSelect();
        Host.Tap(15, -12.5f);
        shop.DefBlastSelect();
        Host.Tap(10, -12.5f);
        // Prices of 200, 180, 300, 270 and 200 leave 5000 - 1150 = 3850.
        Assert.Equal(5000 - 200 - 180 - 300 - 270 - 200, Gamemaneger.score);

        var seen = new HashSet<string>();
        bool gas = false;
        for (int frame = 0; frame < 40 / Host.FrameTime; frame++)
        {
            Host.Frame();
            // Names are gathered every frame, so an object counts even if it is gone before the
            // loop ends.
            seen.UnionWith(Host.objects.Select(o => o.name));
            PoisenMineRadius radius = Host.objects.Select(o => o.GetComponent<PoisenMineRadius>()).FirstOrDefault(r => r != null);
            // The poison mine counts only if both of its gas emissions are on in the same frame.
            gas |= radius != null && radius.PoisenGas.emission.enabled && radius.PoisenGasexp.emission.enabled;
        }

        Assert.Subset(seen, new HashSet<string> { "ExpMineRadius", "StunMineRadius", "PlasmaExplosion", "SlowMineRadius",
            "SlowMineExplosion", "PoisenMineRadius", "RPMineRadius", "RPMineExplosion" });
        Assert.True(gas);
        Assert.All(new[] { "ExpMine", "StunMine", "SlowMine", "PoisenMine", "DefBlastMine" }, m => Assert.Equal(0, Play.Count(m)));
    }

    [Fact]
    public void FireUnderTowerIsBoughtThenCoolsDown()
    {
        Play.Start();
        ScrollShopButtons shop = Play.Find<ScrollShopButtons>();
        Gamemaneger.score = 900;

        shop.FireUnderTowerSelect();
        // The second press buys nothing more: 900 - 400 leaves 500 and a single fire object.
        shop.FireUnderTowerSelect();

        Vector3 at = Play.Named("FireUnderTower").transform.position;
        Assert.Equal((-42f, -10f, -4.46f), (at.x, at.y, at.z));
        Assert.Equal(500, Gamemaneger.score);
        Assert.Equal(1, Play.Count("FireUnderTower"));
        Host.Frame();
        Assert.True(Play.Named("FlameThrowerCD").GetComponent<Image>().fillAmount > 0.99f);
    }

    [Fact]
    public void TowerHealHealsLessEachSecondUpToTheCap()
    {
        Play.Start();
        ScrollShopButtons shop = Play.Find<ScrollShopButtons>();
        TowerHealth tower = Play.Find<TowerHealth>();
        Gamemaneger.score = 700;
        tower.currentHealth = 100;

        shop.TowerHealthRegenSelect();
        Assert.Equal(100, Gamemaneger.score);
        // The heal costs 600 and gives 16 at once, so 100 becomes 116.
        Assert.Equal(116, tower.currentHealth);
        Assert.True(TowerHealth.IsRegenarating);
        Host.Run(1.5f);
        Assert.Equal(131, tower.currentHealth);
        tower.currentHealth = 295;
        Host.Run(1);
        // The next second adds 15, one less, giving 131; a heal of 14 from 295 would pass 300, so
        // health stops at the cap.
        Assert.Equal(300, tower.currentHealth);
        Host.Run(14);
        Assert.False(TowerHealth.IsRegenarating);

        // After a paid upgrade the heal starts from the upgrade's amount.
        Play.Find<TowerRegenUpg>().UpgradeTowerRegenAmountlvl();
        Gamemaneger.score = 550;
        Host.Run(CoolDownReduction.TowerRegenCD);
        Gamemaneger.score = 700;
        tower.currentHealth = 100;
        shop.TowerHealthRegenSelect();
        // The upgraded heal starts at 19, the RegenAmount that the Shops table gives for level 1.
        Assert.Equal(119, tower.currentHealth);
    }

    [Fact]
    public void MeteorIsLaunchedAndGoneAfterFiveSeconds()
    {
        Play.Start();
        stoneroll meteor = Play.Find<stoneroll>();
        Gamemaneger.score = 4500;

        meteor.MeteorSelect();
        meteor.MeteorSelect();

        Assert.Equal(2500, Gamemaneger.score);
        Vector2 velocity = Play.Named("Stone").GetComponent<Rigidbody2D>().velocity;
        Assert.Equal((50f, -100f), (velocity.x, velocity.y));
        Host.Run(4.9f);
        Assert.Equal(1, Play.Count("Stone"));
        Host.Run(0.2f);
        // The stone is removed between 4.9 and 5.1 seconds after the launch.
        Assert.Equal(0, Play.Count("Stone"));
    }

    /// <summary>
    /// Each row gives the object and script name, the button method, the price, the cost text after
    /// one purchase, the static field read, and its value at level 1.
    /// </summary>
    public static TheoryData<string, string, int, string, string, float> Shops => new()
    {
        { "BombDmgUpg", "UpgradeBomgDmglvl", 550, "Cost 1100$", "BombDmg", 70 },
        { "ExpMineUpgrade", "UpgradeEXPMinelvl", 500, "Cost 1000$", "instancedmg", 80 },
        { "FlameThrowerUpg", "UpgradeFlameThrowerDPS", 700, "Cost 1400$", "FlameDPS", 14 },
        { "PoisenMineUpg", "UpgradePoisenMinelvl", 400, "Cost 800$", "DPS", 11 },
        { "RPMineUpg", "UpgradeRPMinelvl", 500, "Cost 1000$", "RPStunDuration", 3 },
        { "RelodingDelayUpg", "UpgradeRealodDelaylvl", 800, "Cost 1600$", "RealoadDelay", 4 },
        { "SlowMineUpg", "UpgradeSlowMinelvl", 530, "Cost 1060$", "MinVelocity", -1 },
        { "StunMineUpgrade", "UpgradeStunMinelvl", 450, "Cost 900$", "StunDuration", 3 },
        { "TowerRegenUpg", "UpgradeTowerRegenAmountlvl", 550, "Cost 1100$", "RegenAmount", 19 },
    };

    [Theory]
    [MemberData(nameof(Shops))]
    public void UpgradeIsChargedAtItsPriceOncePerTier(string shopName, string button, int price, string next, string value, float level1)
    {
        Play.Start();
        GameObject shop = Play.Named(shopName);
        Component script = shop.GetComponent(typeof(Gamemaneger).Assembly.GetType(shopName));
        Text cost = Play.Named(shopName + "Cost").GetComponent<Text>();
        void Press() => script.GetType().GetMethod(button).Invoke(script, null);
        // The level field is static, so it is read with no instance and taken as a float.
        float Value() => (float)script.GetType().GetField(value).GetValue(null);

        Gamemaneger manager = Play.Find<Gamemaneger>();
        manager.PauseGame();
        Gamemaneger.score = price + 100;
        Press();
        Host.Run(0.1f);
        Assert.Equal(price + 100, Gamemaneger.score);

        // The button only picks the level: the charge waits until the score covers the price.
        manager.PauseGame();
        Gamemaneger.score = price - 1;
        float level0 = Value();
        Press();
        Host.Frame();
        Assert.Equal(price - 1, Gamemaneger.score);
        Assert.Equal(level0, Value());

        Gamemaneger.score = 2 * price + 100;
        Host.Run(0.1f);
        // Worked with BombDmgUpg: 2 × 550 + 100 = 1200, less the 550 charge, leaves 650, and the
        // next tier is shown at 1100.
        Assert.Equal(price + 100, Gamemaneger.score);
        Assert.Equal(next, cost.text);
        Assert.Equal(level1, Value(), 3);

        // A restart, with the score back at 200, starts the shop again at level 0.
        manager.RestartGame();
        Host.Run(0.1f);
        Assert.Equal(level0, Value());
        // The restarted scene has a new cost label, so it is looked up again; it shows the first
        // price.
        Assert.Equal("Cost " + price + "$", Play.Named(shopName + "Cost").GetComponent<Text>().text);
    }
}
