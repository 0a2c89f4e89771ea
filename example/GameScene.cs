using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scene "Game" as its scene file would, every object the scripts
/// look up or name in a public field, wired; "MainMenu" is registered empty.
/// </summary>
public static class GameScene
{
    public static void Register()
    {
        Host.RegisterScene("Game", Build);
        Host.RegisterScene("MainMenu", null);
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    static T At<T>(T component, float x, float y, float z = 0) where T : Component
    {
        component.transform.position = new Vector3(x, y, z);
        return component;
    }

    static AudioSource Sound(GameObject owner, float length)
    {
        AudioSource sound = owner.AddComponent<AudioSource>();
        sound.length = length;
        return sound;
    }

    /// <summary>A trigger that sets off its script when a skeleton walks in.</summary>
    static T Mine<T>(string name) where T : Component, new()
    {
        GameObject mine = Host.Prefab(name);
        mine.AddComponent<CircleCollider2D>().isTrigger = true;
        return mine.AddComponent<T>();
    }

    static void Build()
    {
        At(Add<Camera>("Main Camera", "MainCamera"), 0, 0, -10);

        Gamemaneger manager = Add<Gamemaneger>("Gamemaneger");
        manager.Pause_Resume = Add<Text>("PauseResumeText");
        manager.Vol_Bar1 = Add<Image>("Vol_Bar1");
        manager.Vol_Bar2 = Add<Image>("Vol_Bar2");
        manager.Vol_Bar3 = Add<Image>("Vol_Bar3");
        manager.Vol_Bar4 = Add<Image>("Vol_Bar4");
        manager.Vol_Bar5 = Add<Image>("Vol_Bar5");
        manager.MVol_Bar1 = Add<Image>("MVol_Bar1");
        manager.MVol_Bar2 = Add<Image>("MVol_Bar2");
        manager.MVol_Bar3 = Add<Image>("MVol_Bar3");
        manager.MVol_Bar4 = Add<Image>("MVol_Bar4");
        manager.MVol_Bar5 = Add<Image>("MVol_Bar5");
        manager.StartGame = new GameObject("TapToStart");
        manager.DuringGame = Add<Canvas>("DuringGameCanvas");
        manager.GameOver = Add<Canvas>("GameOverCanvas");
        manager.HighScore = Add<Text>("HighScoreText");
        manager.CurrentScore = Add<Text>("CurrentScoreText");

        GameCanvas_Logic canvas = Add<GameCanvas_Logic>("GameCanvas_Logic");
        canvas.UpgradesPage = new GameObject("UpgradesPage");
        canvas.OptionsPage = new GameObject("OptionsPage");
        canvas.BacKGroundMusicPage = new GameObject("MusicPage");
        canvas.gold_text = Add<Text>("GoldText");
        canvas.Option_Button = Add<Animation>("OptionButton");

        At(Add<TowerHealth>("Tower", "Tower"), -40, -8);

        GameObject bombRadius = Host.Prefab("BombRadius");
        bombRadius.AddComponent<ParticlesysExp>().BombExplosion = bombRadius.AddComponent<ParticleSystem>();
        Sound(bombRadius, 2);
        GameObject bombPrefab = Host.Prefab("Bomb", "Bomb123");
        bombPrefab.AddComponent<bomb>().Bomb_Radius = bombRadius;
        bombPrefab.AddComponent<Rigidbody2D>();
        bombPrefab.AddComponent<CircleCollider2D>();
        Sound(bombPrefab, 1);
        At(Add<canon>("Canon", "Canon"), -38, 0).bombinstance = bombPrefab;

        GameObject fire = Host.Prefab("FireUnderTower");
        fire.AddComponent<ParticleSystem>();
        GameObject stone = Host.Prefab("Stone");
        stone.AddComponent<Rigidbody2D>();

        Ground_INS ground = At(Add<Ground_INS>("Ground"), 0, -20);
        Sound(ground.gameObject, 10);
        ground.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(200, 16);
        ground.FireUnderTower = fire;
        ground.Metoer = stone;
        ground.EXPCoolDown = Add<Image>("EXPCoolDown");
        ground.StunCoolDown = Add<Image>("StunCoolDown");
        ground.SlowCoolDown = Add<Image>("SlowCoolDown");
        ground.PoisenCoolDown = Add<Image>("PoisenCoolDown");
        ground.RpCoolDown = Add<Image>("RpCoolDown");

        GameObject expRadius = Host.Prefab("ExpMineRadius");
        expRadius.AddComponent<ParticleSysMineExp>().MineExplosion = expRadius.AddComponent<ParticleSystem>();
        Sound(expRadius, 2);
        MineBehaviourScript expMine = Mine<MineBehaviourScript>("ExpMine");
        expMine.ExpMineRadius = expRadius;
        ground.EXPMINE = expMine.gameObject;

        GameObject plasma = Host.Prefab("PlasmaExplosion");
        PlasmaPartSys plasmaScript = plasma.AddComponent<PlasmaPartSys>();
        plasmaScript.PlasmaExplosion = plasma.AddComponent<ParticleSystem>();
        Sound(plasma, 2);
        GameObject stunRadius = Host.Prefab("StunMineRadius");
        stunRadius.AddComponent<StunMineRadius>().PlasmaExplosion = plasmaScript.PlasmaExplosion;
        StunMine stunMine = Mine<StunMine>("StunMine");
        stunMine.StunMineRadius = stunRadius;
        ground.StunMINE = stunMine.gameObject;

        GameObject slowRadius = Host.Prefab("SlowMineRadius");
        slowRadius.AddComponent<SlowMineRadius>().SlowMineExplosion = Host.Prefab("SlowMineExplosion").AddComponent<ParticleSystem>();
        SLowMine slowMine = Mine<SLowMine>("SlowMine");
        slowMine.SlowMineRadius = slowRadius;
        ground.SlowMINE = slowMine.gameObject;

        GameObject poisonRadius = Host.Prefab("PoisenMineRadius");
        PoisenMineRadius gas = poisonRadius.AddComponent<PoisenMineRadius>();
        gas.PoisenGas = poisonRadius.AddComponent<ParticleSystem>();
        gas.PoisenGasexp = poisonRadius.AddComponent<ParticleSystem>();
        poisonRadius.AddComponent<CircleCollider2D>().isTrigger = true;
        Sound(poisonRadius, 2);
        Poisen_Mine poisonMine = Mine<Poisen_Mine>("PoisenMine");
        poisonMine.PoisenMineRadius = poisonRadius;
        ground.PoisenMINE = poisonMine.gameObject;

        GameObject rpExplosion = Host.Prefab("RPMineExplosion");
        RPMineExpParticalSys rpScript = rpExplosion.AddComponent<RPMineExpParticalSys>();
        rpScript.RPMineExplosion = rpExplosion.AddComponent<ParticleSystem>();
        GameObject rpRadius = Host.Prefab("RPMineRadius");
        rpRadius.AddComponent<RPMineRadiusBehaviuor>().RPMineExplosion = rpScript.RPMineExplosion;
        RPMineBehaviour rpMine = Mine<RPMineBehaviour>("DefBlastMine");
        rpMine.RPMineRadius = rpRadius;
        ground.DefBlastMINE = rpMine.gameObject;

        ScrollShopButtons shop = Add<ScrollShopButtons>("ScrollShopButtons");
        shop.RegenCD = Add<Image>("RegenCD");
        shop.FlameThrowerCD = Add<Image>("FlameThrowerCD");
        shop.FireUnderTowerInstance = fire;

        stoneroll meteor = Add<stoneroll>("stoneroll");
        Sound(meteor.gameObject, 5);
        meteor.stoneinstance = stone;
        meteor.stoneposition = At(new GameObject("StoneSpawn").transform, -60, 40);
        meteor.Meteor_CD = Add<Image>("Meteor_CD");

        Add<BombDmgUpg>("BombDmgUpg").Cost = Add<Text>("BombDmgUpgCost");
        Add<ExpMineUpgrade>("ExpMineUpgrade").Cost = Add<Text>("ExpMineUpgradeCost");
        Add<FlameThrowerUpg>("FlameThrowerUpg").Cost = Add<Text>("FlameThrowerUpgCost");
        Add<PoisenMineUpg>("PoisenMineUpg").Cost = Add<Text>("PoisenMineUpgCost");
        Add<RPMineUpg>("RPMineUpg").Cost = Add<Text>("RPMineUpgCost");
        Add<RelodingDelayUpg>("RelodingDelayUpg").Cost = Add<Text>("RelodingDelayUpgCost");
        Add<SlowMineUpg>("SlowMineUpg").Cost = Add<Text>("SlowMineUpgCost");
        Add<StunMineUpgrade>("StunMineUpgrade").Cost = Add<Text>("StunMineUpgradeCost");
        Add<TowerRegenUpg>("TowerRegenUpg").Cost = Add<Text>("TowerRegenUpgCost");
        Add<HoverOverScrollbar>("ShopScrollbar");

        GameObject skeleton = Host.Prefab("Skeleton", "Skeleton");
        SkeletonAttack attack = skeleton.AddComponent<SkeletonAttack>();
        attack.Distance = 10;
        attack.skDamage = 5;
        attack.SkeletonRb = skeleton.AddComponent<Rigidbody2D>();
        skeleton.AddComponent<CircleCollider2D>().radius = 1;
        WaveSpawner spawner = Add<WaveSpawner>("WaveSpawner");
        spawner.Skeleton = skeleton;
        spawner.SpawnPoint = At(new GameObject("SpawnPoint").transform, 40, -12);
        spawner.gameObject.AddComponent<MonterSound2>();
        Sound(spawner.gameObject, 4);

        At(Add<parallexview>("Background"), 0, 0, 10).ParallaxFactor = 3;
        Add<SignIn>("SignIn");
        Add<GOButtons>("GOButtons");
        At(Add<Rigidbody2D>("LeftDebris"), -42, -6).gameObject.AddComponent<LeftDestructionForce>();
        At(Add<Rigidbody2D>("RightDebris"), -38, -6).gameObject.AddComponent<RightDestructionForce>();
    }
}
