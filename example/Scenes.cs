// The start's scenes, built in code the way the Unity editor wires them: each object with its
// scripts, their fields and buttons. Sprites and audio clips are blank placeholders named after their field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code: the small helpers create GameObjects, and the scene methods add
/// scripts and assign their fields and button listeners directly. The wiring order matters, since a
/// reference must exist before it can be handed to a script.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each name is tested with its own if, so an unknown name builds nothing. WinScreen is a
    /// single root label with no scripts.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "MainMenu") MainMenu();
        if (name == "SampleScene") SampleScene();
        if (name == "WinScreen") Label("WinText", null, "The farm is bought: you win!");
    }

    /// <summary>
    /// Shared by the main menu's GuideText and the pause menu's GuidePanel, so both show the same
    /// words.
    /// </summary>
    const string GuideWords = "Walk with W A S D. B opens the seed shop; choose a seed with 1 to 6 or the wheel, "
        + "click a land near you to plant it, and click it again when it is grown to harvest it. Pay the tax bill every round, "
        + "unlock crops, upgrades and land, and grow the final tree to win. Escape pauses.";

    /// <summary>
    /// A world object has no RectTransform and sits at (x, y, 0). Passing false for active leaves
    /// it inactive until something calls SetActive(true), as the lab prizes below need.
    /// </summary>
    static GameObject World(string name, float x = 0, float y = 0, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// A UI object gets a RectTransform. When no parent is given, parent?.transform passes null;
    /// the root panels and labels are built that way.
    /// </summary>
    static GameObject Ui(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<RectTransform>().parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Puts a Text on a fresh UI object. Callers whose scripts want a GameObject rather than a Text
    /// take the label's gameObject.
    /// </summary>
    static Text Label(string name, GameObject parent = null, string text = "", bool active = true)
    {
        Text label = Ui(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The action becomes the button's listener. A locked button starts with interactable false;
    /// the locked Buttons are the ones handed to CornUnlock, UnlockHouse and MapUnlock below.
    /// </summary>
    static Button Click(string name, GameObject parent, Action onClick, bool locked = false)
    {
        Button button = Ui(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        button.interactable = !locked;
        return button;
    }

    /// <summary>
    /// The six credit pictures pass false, so they start hidden.
    /// </summary>
    static Image Picture(string name, GameObject parent, bool enabled = true)
    {
        Image image = Ui(name, parent).AddComponent<Image>();
        image.enabled = enabled;
        return image;
    }

    /// <summary>
    /// Only the name is set, so a placeholder's name is the name of the field it fills. The tests
    /// compare sprite names such as DefaultLand or Wheat2 against it.
    /// </summary>
    static T Placeholder<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    // Adds a script with its art: every Sprite and AudioClip field gets the placeholder of its name.
    static T Add<T>(GameObject o, Action<T> wire = null) where T : MonoBehaviour, new()
    {
        // AddComponent comes first so the loop fills the live component. GetFields() with no
        // arguments returns public fields only, and the exact type test skips arrays and every
        // other field type.
        T script = o.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, Placeholder<Sprite>(f.Name));
            if (f.FieldType == typeof(AudioClip)) f.SetValue(script, Placeholder<AudioClip>(f.Name));
        }
        // wire runs after the placeholders are set, so a wiring lambda can read them or overwrite
        // one. A null wire leaves the script with only its art.
        wire?.Invoke(script);
        return script;
    }

    static void MainMenu()
    {
        // The menu script sits on a root UI object, and its four buttons are its children.
        MainMenuController menu = Add<MainMenuController>(Ui("MainMenu"));
        Click("Play", menu.gameObject, menu.PlayButton);
        Click("Exit", menu.gameObject, menu.ExitButton);
        Click("Guide", menu.gameObject, menu.Guide);
        Click("Credits", menu.gameObject, menu.Credits);
        // The guide is an inactive root label. Its close button is parented under it, so it is
        // shown and hidden together with the guide.
        menu.GuideText = Label("GuideText", null, GuideWords, false).gameObject;
        Click("CloseGuide", menu.GuideText, menu.Exitguide);
        menu.credits = Ui("CreditsPanel", null, false);
        // Enumerable.Range(1, 6) yields Credit1 to Credit6. Each is a hidden Image under the
        // inactive credits panel, collected in that order into the Credits script's array.
        Add<Credits>(menu.credits, c => c.credits = Enumerable.Range(1, 6).Select(i => Picture("Credit" + i, menu.credits, false)).ToArray());
        Click("CloseCredits", menu.credits, menu.ExitCredits);
        GameObject mode = Ui("ScreenMode");
        Full_Window_ScreenController screen = Add<Full_Window_ScreenController>(mode);
        // The controller receives the two buttons' GameObjects, not their Button components.
        screen.Full = Click("FullScreen", mode, screen.SetFullScreen).gameObject;
        screen.Windowed = Click("Windowed", mode, screen.SetWindowedScreen).gameObject;
    }

    /// <summary>
    /// Colliders are solid by default, so the walls and fences built with this block movement; only
    /// the Path strip passes true.
    /// </summary>
    static BoxCollider2D Box(GameObject o, float width, float height, bool trigger = false)
    {
        BoxCollider2D box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    // Wires a script's fields Land1..Land8 to the eight lands, in order.
    static void EightLands(MonoBehaviour script, object[] lands)
    {
        // Fields are found by name through reflection. If the script lacks any of Land1 to Land8,
        // GetField returns null and SetValue throws; an array shorter than eight throws
        // IndexOutOfRangeException. Each element must also suit its field's type, which is why
        // callers pass VegetableBehaviour, AutoVegetables or GameObject arrays.
        for (int i = 0; i < 8; i++) script.GetType().GetField("Land" + (i + 1)).SetValue(script, lands[i]);
    }

    /// <summary>
    /// Every crop wired by position relies on this order, with index 0 for Wheat through 5 for
    /// Tomato. That covers the counts, selectors, buy buttons, unlock buttons and the auto
    /// planter's crop buttons.
    /// </summary>
    static readonly string[] Crops = { "Wheat", "Corn", "Potato", "Carrot", "Pumpkin", "Tomato" };

    /// <summary>
    /// Scripts are wired as they are added, so anything a script needs must already exist. When a
    /// script is made before its partner, as the shop is before the inventory, the missing field is
    /// assigned afterwards.
    /// </summary>
    static void SampleScene()
    {
        // World: the player and what the screen's scripts need of it.
        GameObject camera = World("Main Camera");
        // A z of -10 puts the camera in front of the sprites, which all sit at z 0.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Add<CameraFollow>(camera);

        GameObject player = World("Player");
        player.AddComponent<SpriteRenderer>();
        Rigidbody2D body = player.AddComponent<Rigidbody2D>();
        Animator animator = player.AddComponent<Animator>();
        AudioSource steps = player.AddComponent<AudioSource>();
        // moveSpeed 4 is units per second: the walking test holds D for one second and expects the
        // player at x 4.
        PlayerController walker = Add<PlayerController>(player, c => { c.rb = body; c.animator = animator; c.moveSpeed = 4; });
        // The clip is read after Add returns, so it is the walker's Grass placeholder.
        steps.clip = walker.Grass;
        Add<PlayerRotation>(player);
        // The game starts with 20 money. The tests' figures count from it: 19 after buying a
        // wheat, 22 after a wheat harvest.
        MoneyBehaviour money = Add<MoneyBehaviour>(player, m => m.money = 20);
        PlayerShopController shop = Add<PlayerShopController>(player, c =>
        {
            // Only wheat can be bought at first, because the other buy buttons are created locked
            // below.
            c.WheatPrice = 1; c.CornPrice = 6; c.PotatoPrice = 30; c.CarrotPrice = 150; c.PumpkinPrice = 750; c.TomatoPrice = 600;
        });
        GameObject overHead = World("OverHead");
        // The Fail and x2 labels are inactive children of OverHead, which the walking test expects
        // to keep the player's x.
        Add<Double_Fail>(overHead, d => d.player = player.transform);
        GameObject fail = Label("Fail", overHead, "Fail", false).gameObject;
        money.DoubleP = Label("DoubleP", overHead, "x2", false).gameObject;
        // A 1000 by 1 trigger centred on y -3 covers y -3.5 to -2.5. Walking down for 0.75 s at
        // speed 4 reaches y -3, inside the strip; another 0.5 s reaches y -5, outside it.
        GameObject path = World("Path", 0, -3);
        path.tag = "path";
        Box(path, 1000, 1, true);
        // These are seconds to grow each crop. Wheat's 10 gives the half-grown sprite after 5 s
        // and the grown one after 10 s in the tests.
        Growth growth = Add<Growth>(World("Growth"), g =>
        {
            g.WheatTime = 10; g.CornTime = 20; g.PotatoTime = 30; g.CarrotTime = 40; g.PumpkinTime = 60; g.TomatoTime = 60;
        });

        // Screen: the HUD and the inventory.
        money.text = Label("MoneyText");
        // GetComponent works inside wire because Label added the Text before Add attached the
        // script.
        Add<SubsMoneyDisplay>(Label("IncomeText").gameObject, d => { d.IncomeDisplay = d.GetComponent<Text>(); d.income = money; });
        Text timeText = Label("TimeText");
        TimeDisplayer clock = Add<TimeDisplayer>(timeText.gameObject, t =>
        {
            t.timeDisplay = timeText; t.taxDisplay = Label("TaxText"); t.money = money; t.TaxBill = 10; t.minutes = 3;
        });
        GameObject bag = Ui("Inventory");
        // One count and one selector per crop, both children of the inventory and in Crops order.
        Text[] counts = Crops.Select(c => Label(c + "Count", bag)).ToArray();
        Image[] selectors = Crops.Select(c => Picture(c + "Selector", bag)).ToArray();
        InventoryBehaviour inventory = Add<InventoryBehaviour>(bag, i =>
        {
            i.WheatSeeds = counts[0]; i.CornSeeds = counts[1]; i.PotatoSeeds = counts[2];
            i.CarrotSeeds = counts[3]; i.PumpkinSeeds = counts[4]; i.TomatoSeeds = counts[5]; i.BoughtSeeds = shop;
        });
        Add<SubsMoneyInventory>(Label("InventoryIncome", bag).gameObject, d =>
        {
            d.IncomeDisplay = d.GetComponent<Text>(); d.SubsDisplay = Label("InventorySpend", bag); d.income = money;
        });
        // Assigned here because the shop was added to the player before the inventory existed.
        shop.inventory = inventory;
        shop.Currency = money;

        GameObject statsScene = Label("StatsScene", null, "Stats").gameObject;
        GameStats stats = Add<GameStats>(World("GameStats"), g =>
        {
            g.TotalSeedsUsed = Label("TotalSeeds", statsScene); g.SuccessfullyPlantedSeeds = Label("PlantedSeeds", statsScene);
            g.FailedSeeds = Label("FailedSeeds", statsScene); g.DiedSeeds = Label("DiedSeeds", statsScene);
            g.DoubledSeeds = Label("DoubledSeeds", statsScene); g.PlayedTime = Label("PlayedTime", statsScene); g.StatsScene = statsScene;
        });
        // Money was likewise created before the stats object.
        money.stats = stats;
        SeedsBehaviour seeds = Add<SeedsBehaviour>(World("Seeds"), s =>
        {
            s.Player = walker; s.inventory = inventory; s.stats = stats; s.Fail = fail;
            s.WheatSelector = selectors[0]; s.CornSelector = selectors[1]; s.PotatoSelector = selectors[2];
            s.CarrotSelector = selectors[3]; s.PumpkinSelector = selectors[4]; s.TomatoSelector = selectors[5];
        });
        inventory.numofWheatSeeds = seeds;

        // World: the lands, two rows of four, and what they take part in.
        VegetableBehaviour[] lands = new VegetableBehaviour[8];
        for (int i = 0; i < 8; i++)
        {
            // Lands sit at x 2, 3.5, 5 and 6.5 (2 + 1.5 × column). Land1 to Land4 are at y 2 and
            // Land5 to Land8 at y 14; the planting test clicks Land5 from the origin and nothing
            // happens.
            GameObject land = World("Land" + (i + 1), 2 + 1.5f * (i % 4), i < 4 ? 2 : 14);
            SpriteRenderer renderer = land.AddComponent<SpriteRenderer>();
            LandSpriteSetter setter = Add<LandSpriteSetter>(land, s => { s.money = money; s.stats = stats; s.Player = player; s.Inventory = bag; });
            // Add has already filled DefaultLand, so each land starts showing that placeholder.
            renderer.sprite = setter.DefaultLand;
            // The crop script is both stored in lands and handed to its own setter as Plant.
            lands[i] = setter.Plant = Add<VegetableBehaviour>(land, v =>
            {
                v.Land = setter; v.Seeds = seeds; v.stats = stats; v.PlayerPos = player.transform; v.Money = money; v.inventory = inventory; v.ttGrow = growth;
            });
        }
        // This is a second pass because each PotatoBehaviour needs every land of its row to exist.
        for (int i = 0; i < 8; i++)
        {
            // Row 0 holds Land1 to Land4, and row 1 holds Land5 to Land8.
            int row = i / 4;
            VegetableBehaviour plant = lands[i];
            Add<PotatoBehaviour>(plant.gameObject, p =>
            {
                // Each land gets the other three lands of its row, never itself. row and plant are
                // declared inside the loop, so each lambda sees its own values.
                p.Land = lands.Where((l, j) => j / 4 == row && l != plant).Select(l => l.gameObject).ToArray(); p.Vegetable = plant;
            });
        }
        GameObject[] landObjects = lands.Select(l => l.gameObject).ToArray();

        AutoVegetables[] autoLands = new AutoVegetables[8];
        for (int i = 0; i < 8; i++)
        {
            // Auto lands sit at x 12, 13.5, 15 and 16.5, in rows at y 2 and 3.5. Their midpoint is
            // (14.25, 2.75), which matches AutoLock and the planter's x.
            GameObject land = World("AutoLand" + (i + 1), 12 + 1.5f * (i % 4), i < 4 ? 2 : 3.5f);
            SpriteRenderer renderer = land.AddComponent<SpriteRenderer>();
            // Unlike the manual lands' setters, these get no Inventory.
            LandSpriteSetter setter = Add<LandSpriteSetter>(land, s => { s.Player = player; s.money = money; s.stats = stats; });
            renderer.sprite = setter.DefaultLand;
            autoLands[i] = Add<AutoVegetables>(land, v =>
            {
                v.Land = setter; v.Seeds = seeds; v.shop = shop; v.money = money; v.stats = stats;
                v.PlayerPos = player.transform; v.Money = money; v.inventory = inventory; v.ttGrow = growth;
            });
        }
        // An AutoVegetables[] passes as object[] by array covariance and fills Land1 to Land8.
        AutoPlanterBehaviour planter = Add<AutoPlanterBehaviour>(World("AutoPlanter", 14.25f, 0), a => { EightLands(a, autoLands); a.PlayerPos = player.transform; });
        // The planter starts on the BDefault placeholder; the auto planter test expects BWheat
        // once wheat is chosen.
        planter.gameObject.AddComponent<SpriteRenderer>().sprite = planter.BDefault;

        // Lock2 is centred on the second row of lands: 4.25 is the midpoint of 2 and 6.5, and y is
        // 14. Its fence's 16 by 12 solid box spans x -3.75 to 12.25 and y 8 to 20.
        GameObject lock2 = World("Lock2", 4.25f, 14);
        GameObject lock2Fence = World("Lock2Fence", 4.25f, 14);
        Box(lock2Fence, 16, 12);
        // The lock holds the fence and a price of 50, and the buy button is given the same 50.
        ParcelsLock parcelLock = Add<ParcelsLock>(lock2, l => { l.money = money; l.locker = lock2Fence; l.price = 50; });
        BuyButton_N buyParcel = Add<BuyButton_N>(lock2, b => { b.money = money; b.Lock = parcelLock; b.price = 50; });
        GameObject autoLock = World("AutoLock", 14.25f, 2.75f);
        GameObject autoLockFence = World("AutoLockFence", 14.25f, 2.75f);
        Box(autoLockFence, 15, 13);
        ParcelsLock autoParcelLock = Add<ParcelsLock>(autoLock, l => { l.money = money; l.locker = autoLockFence; l.price = 500; });
        // BuyButton_A gets no price here; only its lock is given 500.
        BuyButton_A buyAutoParcel = Add<BuyButton_A>(autoLock, b => { b.money = money; b.Lock = autoParcelLock; });

        // Five solid walls, 1 wide and 1000 tall, stand at x 10, 20, 30, 40 and 50 in the order
        // Stairs, Bridge, Fence, Bridge2, Fence2. MapUnlock receives them in that order.
        GameObject[] walls = new[] { "Stairs", "Bridge", "Fence", "Bridge2", "Fence2" }.Select((name, i) => World(name, 10 + 10 * i, 0)).ToArray();
        foreach (GameObject wall in walls) Box(wall, 1, 1000);

        GameObject river = World("River", 25, 0);
        // An AudioSource is not filled by Add, so the river's clip is made here by hand.
        river.AddComponent<AudioSource>().clip = Placeholder<AudioClip>("River");
        Add<RiverBehaviour>(river);
        // The pause test expects the Speed button to turn this 60 into 1.2.
        GameObject winParcel = World("WinParcel", -4, 4);
        winParcel.AddComponent<SpriteRenderer>();
        WinParcel tree = Add<WinParcel>(winParcel, w => { w.PlayerPos = player.transform; w.Tax = clock; w.timeToGrowTree = 60; });
        // The sign test walks to x -3, onto the sign, and then to x 1. That is four units away,
        // beyond SignDist 2, where the text goes.
        SignMessageBehaviour sign = Add<SignMessageBehaviour>(World("Sign", -3, 0), s => { s.PlayerPos = player.transform; s.SignDist = 2; s.limit = 600; });

        // The three lab prizes start inactive and are switched on only by the Lab buttons. The
        // collector takes the crop scripts; the other two take the lands' GameObjects.
        GameObject collector = World("Collector", 0, 0, false);
        Add<CollectorController>(collector, c => EightLands(c, lands));
        GameObject fastGrow = World("FastGrow", 0, 0, false);
        Add<FastGrowBehaviour>(fastGrow, f => EightLands(f, landObjects));
        GameObject bigMoney = World("BigMoney", 0, 0, false);
        Add<BigMoneyPBehaviour>(bigMoney, f => EightLands(f, landObjects));

        // The arrows that point to grown crops, one for the lands and one for the auto lands.
        PointingArrowBehaviour arrow = Arrow("", landObjects, player, camera);
        Add<ArrowInfo>(World("ArrowInfo"), a => { a.Land = landObjects; a.text = Game.Find<Text>("ArrowCount"); });
        Add<ArrowActivationController>(World("ArrowControl"), a =>
        {
            a.PlayerPos = player.transform; a.arrowPos = arrow; a.arrowCheck = Game.Find("ArrowSign"); a.count = Game.Find<ArrowInfo>("ArrowInfo"); a.minDist = 6;
        });
        GameObject[] autoLandObjects = autoLands.Select(l => l.gameObject).ToArray();
        PointingArrowBehaviour autoArrow = Arrow("Auto", autoLandObjects, player, camera);
        Add<AutoArrowInfo>(World("AutoArrowInfo"), a => { a.Land = autoLandObjects; a.text = Game.Find<Text>("AutoArrowCount"); });
        Add<AutoArrowActivation>(World("AutoArrowControl"), a =>
        {
            // Unlike the manual arrow's controller, this one is given no PlayerPos.
            a.arrowPos = autoArrow; a.arrowCheck = Game.Find("AutoArrowSign"); a.count = Game.Find<AutoArrowInfo>("AutoArrowInfo"); a.minDist = 6;
        });

        // Screen: the seed shop and its upgrades page.
        GameObject shopPage = Ui("Shop", null, false);
        shop.Shop = shopPage;
        money.text2 = Label("ShopMoney", shopPage);
        Add<AddMoneyDisplay>(Label("ShopSpent", shopPage).gameObject, d => { d.moneySubs = shop; d.textDisplay = d.GetComponent<Text>(); });
        Action[] buys = { shop.BuyWheat, shop.BuyCorn, shop.BuyPotato, shop.BuyCarrot, shop.BuyPumpkin, shop.BuyTomato };
        // i > 0 locks every buy button except BuyWheat.
        Button[] buyButtons = Crops.Select((c, i) => Click("Buy" + c, shopPage, buys[i], i > 0)).ToArray();
        Click("Upgrades", shopPage, shop.ChangeShop);
        Click("CloseShop", shopPage, shop.CloseShop);

        GameObject upgrades = Ui("Shop2", null, false);
        shop.Shop2 = upgrades;
        CornUnlock crops = Add<CornUnlock>(upgrades, c => { c.Tax = clock; c.currency = money; });
        Action[] unlocks = { crops.UnlockCorn, crops.UnlockPotato, crops.UnlockCarrot, crops.UnlockPumpkin, crops.UnlockTomato };
        // Skip(1) drops Wheat, so unlockButtons[0] is UnlockCorn and each index sits one below the
        // matching buyButtons index. Only UnlockCorn starts interactable.
        Button[] unlockButtons = Crops.Skip(1).Select((c, i) => Click("Unlock" + c, upgrades, unlocks[i], i > 0)).ToArray();
        // buyButtons[1] is BuyCorn because Crops[1] is Corn.
        crops.Corn = buyButtons[1]; crops.Potato = buyButtons[2]; crops.Carrot = buyButtons[3]; crops.Pumpkin = buyButtons[4]; crops.Tomato = buyButtons[5];
        crops.CornU = unlockButtons[0]; crops.PotatoU = unlockButtons[1]; crops.CarrotU = unlockButtons[2]; crops.PumpkinU = unlockButtons[3]; crops.TomatoU = unlockButtons[4];
        Add<UnlockMoneyDisplay>(Label("UnlockSpent", upgrades).gameObject, d => { d.unlock = crops; d.text = d.GetComponent<Text>(); });

        UnlockHouse house = Add<UnlockHouse>(upgrades, h => { h.growController = growth; h.seeds = seeds; h.Tax = clock; h.currency = money; });
        // houseNames, tips and houseUpgrades are read at the same index, so the three arrays must
        // keep the same five-entry order.
        string[] houseNames = { "HouseTime10", "HouseTax", "HouseChance", "HouseTime20", "HouseSure" };
        string[] tips = { "Crops grow 10% faster", "The tax bill is 10% lower", "10% more chance of a double harvest", "Crops grow 20% faster", "Every seed takes" };
        Action[] houseUpgrades = { house.ReduceTime10, house.ReduceTax15, house.AddChance10, house.ReduceTime20, house.RemoveNoChance };
        Button[] houseButtons = houseNames.Select((name, i) =>
        {
            Button button = Click(name, upgrades, houseUpgrades[i], i > 0);
            // Each tip is an inactive label under its own button, handed to that button's
            // ButtnOverLogic.
            Add<ButtnOverLogic>(button.gameObject, b => b.Text = Label(name + "Tip", button.gameObject, tips[i], false).gameObject);
            return button;
        }).ToArray();
        // U1 to U5 follow the order of houseNames, and only U1 starts interactable.
        house.U1 = houseButtons[0]; house.U2 = houseButtons[1]; house.U3 = houseButtons[2]; house.U4 = houseButtons[3]; house.U5 = houseButtons[4];

        MapUnlock map = Add<MapUnlock>(upgrades, m =>
        {
            // Bridge and Bridge2 are passed as the BoxCollider2D that Box put on them; the others
            // are passed as GameObjects. Prices rise from 0 for the stairs to 10000 for Fence2.
            m.Tax = clock; m.currency = money; m.Stairs = walls[0]; m.Bridge = walls[1].GetComponent<BoxCollider2D>(); m.Fence = walls[2];
            m.Bridge2 = walls[3].GetComponent<BoxCollider2D>(); m.Fence2 = walls[4];
            m.StairsPrice = 0; m.BridgePrice = 200; m.FencePrice = 1000; m.Bridge2Price = 5000; m.Fence2Price = 10000;
        });
        // Only the stairs, priced 0, start interactable, and the tests unlock them before any
        // other map part.
        map.StairsU = Click("UnlockStairs", upgrades, map.UnlockStairs);
        map.BridgeU = Click("UnlockBridge", upgrades, map.UnlockBridge, true);
        map.FenceU = Click("UnlockFence", upgrades, map.UnlockFence, true);
        map.Bridge2U = Click("UnlockBridge2", upgrades, map.UnlockBridge2, true);
        map.Fence2U = Click("UnlockFence2", upgrades, map.UnlockFence2, true);
        UpgradeButton farm = Add<UpgradeButton>(World("UpgradeButton"), u => u.money = money);
        Click("BuyFarm", upgrades, farm.WinGame);
        // These lambdas capture the inactive prize objects made above and switch them on.
        Click("LabCollector", upgrades, () => collector.SetActive(true));
        Click("LabFastGrow", upgrades, () => fastGrow.SetActive(true));
        Click("LabBigMoney", upgrades, () => bigMoney.SetActive(true));
        Click("BackShop", upgrades, shop.ReturnShop);
        Click("CloseShop2", upgrades, shop.CloseShop2);

        // Screen: the parcels' and the auto planter's windows, the sign.
        buyParcel.NormalParcel = Ui("ParcelInfo", null, false);
        // Both parcel windows start inactive, with their buy and close buttons as children.
        Click("BuyParcel", buyParcel.NormalParcel, buyParcel.Buy);
        Click("CloseParcel", buyParcel.NormalParcel, buyParcel.CloseInfo1);
        buyAutoParcel.AutoParcel = Ui("AutoParcelInfo", null, false);
        Click("BuyAutoParcel", buyAutoParcel.AutoParcel, buyAutoParcel.Buy);
        Click("CloseAutoParcel", buyAutoParcel.AutoParcel, buyAutoParcel.CloseInfo2);
        planter.Autoplanter = Ui("AutoPlanterInfo", null, false);
        Action[] autoCrops = { planter.WheatTrue, planter.CornTrue, planter.PotatoTrue, planter.CarrotTrue, planter.PumpkinTrue, planter.TomatoTrue };
        // This makes the buttons AutoWheat to AutoTomato, each calling the planter method at the
        // same index.
        for (int i = 0; i < 6; i++) Click("Auto" + Crops[i], planter.Autoplanter, autoCrops[i]);
        Click("AutoStop", planter.Autoplanter, planter.Stop);
        Click("AutoClose", planter.Autoplanter, planter.CloseAutoInfo);
        sign.sign = Ui("SignPanel", null, false);
        sign.text = Label("SignText", sign.sign, "Welcome to the farm! Plant, harvest and pay your taxes.");
        // The panel and its text both start hidden.
        sign.text.enabled = false;

        // Screen: pause, guide, and the end screens; the controllers.
        TimeController time = Add<TimeController>(World("TimeController"), t =>
        {
            // TimeController is handed both shop pages, the shop script, the tree and Growth. The
            // Speed and SpeedReset tests read those last two.
            t.shop = shopPage; t.shop1 = upgrades; t.shopController = shop; t.Win = tree; t.Gtime = growth;
        });
        CheatCodes cheat = Add<CheatCodes>(World("CheatCodes"), c => c.money = money);
        time.Pause = Ui("Pause", null, false);
        money.text3 = Label("PauseMoney", time.Pause);
        Click("Resume", time.Pause, time.Return);
        Click("OpenGuide", time.Pause, time.Enterguide);
        Click("ToMenu", time.Pause, time.MainMenu);
        Click("Quit", time.Pause, time.Exit);
        Click("Speed", time.Pause, time.Time2x);
        Click("SpeedReset", time.Pause, time.TimeReset);
        Click("Cheat", time.Pause, cheat.cheatCode);
        // This is a second guide panel, reached from pause. Its close button has the same name as
        // the main menu's, which is built in the other scene.
        time.guide = Label("GuidePanel", null, GuideWords, false).gameObject;
        Click("CloseGuide", time.guide, time.ExitGuide);
        // The message panel is a child of the guide panel, so it can only be active in the
        // hierarchy while the guide is.
        MessageScale message = Add<MessageScale>(Ui("MessagePanel", time.guide));
        Click("OpenMessage", message.gameObject, message.openMesssage);
        Click("CloseMessage", message.gameObject, message.closeMesssage);

        GameObject loseScreen = Label("LoseScreen", null, "You can't pay the tax: the farm is lost. Space goes back to the menu.").gameObject;
        GameObject winScreen = Label("WinScreen", null, "The tree has grown: you win! Space quits.").gameObject;
        // The lose controller goes to the clock and the win controller to the tree. Both get the
        // inventory and the same stats label.
        clock.Lose = Add<LoseScreenController>(World("LoseScreenController"), l => { l.Inventory = bag; l.LoseScreen = loseScreen; l.StatsScene = statsScene; });
        tree.Win = Add<WinScreenController>(World("WinScreenController"), w => { w.Inventory = bag; w.WinScreen = winScreen; w.StatsScene = statsScene; });
        tree.condition1 = house;
        tree.condition2 = crops;
    }

    // An arrow (`Arrow`, or `AutoArrow` with the prefix) turns toward the lands; inside it the sign with its box and its label.
    static PointingArrowBehaviour Arrow(string prefix, GameObject[] lands, GameObject player, GameObject camera)
    {
        GameObject arrow = Ui(prefix + "Arrow");
        PointingArrowBehaviour pointing = Add<PointingArrowBehaviour>(arrow, p =>
        {
            p.Land = lands.Select(l => l.transform).ToArray(); p.PlayerPos = player.transform; p.cameraFollow = camera.transform;
        });
        GameObject sign = Ui(prefix + "ArrowSign", arrow);
        GameObject box = Ui(prefix + "ArrowBox", sign);
        Add<ArrowPosition>(box, a => a.arrowPos = pointing);
        GameObject label = Ui(prefix + "ArrowLabel", sign);
        // canvas is the label's own GameObject, and squareBox is its sibling box.
        Add<ArrowRotation>(label, a => { a.canvas = label; a.arrow = pointing; a.squareBox = box; });
        Label(prefix + "ArrowCount", label);
        return pointing;
    }
}
