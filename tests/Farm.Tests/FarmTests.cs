/*
 * Plays a fresh game through typed commands. FarmGame starts the game, clicks Play and looks up
 * the scripts the tests read or set, so each test begins with 20 money, empty lands and the player
 * at the origin. FarmTests then checks walking, seed choice, the shop, planting, growth, harvests,
 * regrowth, pausing and stats through sprite names, money and panel states.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A game played from the start: the menu's Play, then typed commands.
public class FarmGame
{
    /// <summary>
    /// Looked up by the object names Scenes gives them. Tests set their fields directly, such as
    /// seed counts or a chance of 10, instead of buying.
    /// </summary>
    protected MoneyBehaviour money;
    protected InventoryBehaviour inventory;
    protected SeedsBehaviour seeds;
    protected GameStats stats;

    public FarmGame()
    {
        // Play must be clicked before the lookups, because Player, Inventory, Seeds and GameStats
        // belong to the farm scene.
        Game.Start();
        Game.Run("click Play");
        money = Game.Find<MoneyBehaviour>("Player");
        inventory = Game.Find<InventoryBehaviour>("Inventory");
        seeds = Game.Find<SeedsBehaviour>("Seeds");
        stats = Game.Find<GameStats>("GameStats");
    }

    /// <summary>
    /// Returns null when the renderer has no sprite; otherwise the placeholder's name, which is its
    /// field's name.
    /// </summary>
    protected static string Sprite(string name) => Game.Find<SpriteRenderer>(name).sprite?.name;
}

// The farming loop.
public class FarmTests : FarmGame
{
    [Fact]
    public void WalkingMovesThePlayerWithCameraSpriteAnimatorAndFootsteps()
    {
        Transform player = Game.Find("Player").transform;
        Animator animator = Game.Find<Animator>("Player");
        AudioSource steps = Game.Find<AudioSource>("Player");
        Input.Press(KeyCode.D);
        Game.Run("wait 1");
        // Four units after one second at moveSpeed 4.
        Assert.Equal(4, player.position.x, 0.1);
        Assert.Equal("TordatecRight", Sprite("Player"));
        Assert.True(animator.GetBool("TordatecWalkRight"));
        Assert.True(steps.isPlaying);
        Assert.Equal(player.position.x, Game.Find("Main Camera").transform.position.x, 0.1);
        Assert.Equal(player.position.x, Game.Find("OverHead").transform.position.x, 0.1);
        Input.Release(KeyCode.D);
        Game.Run("wait 0");
        Assert.False(animator.GetBool("TordatecWalkRight"));
        Assert.False(steps.isPlaying);

        // 0.75 s down reaches y -3, inside the path strip that spans y -3.5 to -2.5. Another 0.5 s
        // reaches y -5, back on grass.
        Game.Run("hold S 0.75");
        Assert.Equal("PathWalk", steps.clip.name);
        Game.Run("hold S 0.5");
        Assert.Equal("Grass", steps.clip.name);
        // While the game is paused, the hold moves nothing, so x stays 4.
        Game.Run("press Escape", "hold D 1");
        Assert.Equal(4, player.position.x, 0.1);
    }

    [Fact]
    public void KeysAndTheWheelSelectOneSeedAndTheWheelWraps()
    {
        Game.Run("press Alpha3");
        Assert.Equal(3, seeds.VegetableSelected);
        Assert.True(seeds.PotatoSelector.enabled);
        Assert.False(seeds.WheatSelector.enabled || seeds.CornSelector.enabled || seeds.TomatoSelector.enabled);
        // From 3, four steps up go to 4, 5, 6 and then wrap to 1; one step down from 1 wraps to 6.
        Game.Run("scroll 1", "scroll 1", "scroll 1", "scroll 1");
        Assert.Equal(1, seeds.VegetableSelected);
        Assert.True(seeds.WheatSelector.enabled);
        Game.Run("scroll -1");
        Assert.Equal(6, seeds.VegetableSelected);
    }

    [Fact]
    public void TheShopSellsSeedsForWhatTheyCostAndOpensClosesAndSwitchesPages()
    {
        Game.Run("press B", "click BuyWheat");
        // Wheat costs 1, so 20 leaves 19.
        Assert.Equal(19, money.money);
        Assert.Equal(1, inventory.WheatSeedsHere);
        Assert.Equal("-1", Game.Find<Text>("ShopSpent").text.Trim());
        Assert.Contains("'BuyCorn' is not interactable", Game.Run("click BuyCorn"));
        money.money = 0;
        // With 0 money the purchase is refused and the count stays 1.
        Game.Run("click BuyWheat");
        Assert.Equal(1, inventory.WheatSeedsHere);
        Game.Run("click Upgrades");
        Assert.True(Game.Find("Shop2").activeSelf && !Game.Find("Shop").activeSelf);
        Game.Run("click BackShop", "click CloseShop");
        Assert.False(Game.Find("Shop").activeSelf);
        // Escape with the shop open closes it without pausing: the time scale stays 1.
        Game.Run("press B", "press Escape");
        Assert.False(Game.Find("Shop").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PlantingUsesASeedAndCountsItOnlyNearWithASeed()
    {
        inventory.WheatSeedsHere = 2;
        seeds.WheatChance = 10;
        // Land5, at y 14, is out of reach from the origin, so no seed is used. Land1, at (2, 2),
        // is near.
        Game.Run("press Alpha1", "click Land5");
        Assert.Equal(2, inventory.WheatSeedsHere);
        Game.Run("click Land1");
        Assert.Equal(1, inventory.WheatSeedsHere);
        Assert.Equal(1, stats.SuccessfullSeeds);
        Assert.Equal("Wheat0", Sprite("Land1"));

        // A chance of -1 makes the planting fail. The seed is still used, and the Fail label is
        // gone again within 0.8 s.
        seeds.WheatChance = -1;
        Game.Run("click Land2");
        Assert.Equal(1, stats.FailSeeds);
        Assert.Equal("DefaultLand", Sprite("Land2"));
        Assert.True(Game.Find("Fail").activeSelf);
        Game.Run("wait 0.8");
        Assert.False(Game.Find("Fail").activeSelf);
        // With no seed left, clicking Land3 counts nothing, so the total stays 2.
        Game.Run("click Land3");
        Assert.Equal(2, stats.totalseeds);
    }

    [Fact]
    public void ACropShowsHalfGrownAtHalfItsTimeAndGrownAtItsTime()
    {
        inventory.WheatSeedsHere = 1;
        seeds.WheatChance = 10;
        // Half of wheat's 10 s is 5: the crop shows Wheat0 at 4.5 s, Wheat1 at 5.5 s and Wheat2 at
        // 10.5 s.
        Game.Run("press Alpha1", "click Land1", "wait 4.5");
        Assert.Equal("Wheat0", Sprite("Land1"));
        Game.Run("wait 1");
        Assert.Equal("Wheat1", Sprite("Land1"));
        Game.Run("wait 5");
        Assert.Equal("Wheat2", Sprite("Land1"));
    }

    [Fact]
    public void HarvestingPaysTheIncomeTwiceOnADoubleAndEmptiesTheLand()
    {
        inventory.WheatSeedsHere = 2;
        seeds.WheatChance = 10;
        Game.Run("press Alpha1", "click Land1", "wait 10", "click Land1");
        // Wheat pays 2, so 20 becomes 22 and the land is emptied.
        Assert.Equal(22, money.money);
        Assert.Equal("DefaultLand", Sprite("Land1"));
        Assert.Equal("+2", Game.Find<Text>("IncomeText").text.Trim());
        Assert.Equal("+2", Game.Find<Text>("InventoryIncome").text.Trim());
        // A double chance of 100 makes the next harvest a double: 22 + 4 = 26.
        money.WheatDbChance = 100;
        Game.Run("click Land1", "wait 10", "click Land1");
        Assert.Equal(26, money.money);
        Assert.Equal(1, stats.DoubleSeeds);
        Assert.True(Game.Find("DoubleP").activeSelf);
        Game.Run("wait 1");
        Assert.False(Game.Find("DoubleP").activeSelf);
    }

    [Theory]
    [InlineData("Alpha2", "Corn", 12, 2)]
    [InlineData("Alpha6", "Tomato", 1200, 4)]
    public void CornGrowsBackOnceAndTomatoThreeTimes(string key, string crop, int income, int harvests)
    {
        inventory.CornSeedsHere = inventory.TomatoSeedsHere = 1;
        seeds.CornChance = seeds.TomatoChance = 10;
        Growth growth = Game.Find<Growth>("Growth");
        // Both growth times are cut to 2 s so that each regrowth fits in one wait.
        growth.CornTime = growth.TomatoTime = 2;
        Game.Run("press " + key, "click Land1");
        for (int i = 1; i <= harvests; i++)
        {
            Game.Run("wait 2", "click Land1", "wait 0");
            // Corn gives 32 with Corn1 showing, then 44 with the land empty. Tomato pays 1200 four
            // times over.
            Assert.Equal(20 + i * income, money.money);
            Assert.Equal(i < harvests ? crop + "1" : "DefaultLand", Sprite("Land1"));
        }
        // A click on the emptied land adds nothing.
        Game.Run("wait 2", "click Land1");
        Assert.Equal(20 + harvests * income, money.money);
    }

    [Fact]
    public void EscapePausesAndResumesAndThePauseButtonsWork()
    {
        Game.Run("press Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Find("Pause").activeSelf);
        Game.Run("press Escape");
        Assert.Equal(1, Time.timeScale);
        Game.Run("press Escape", "click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Find("Pause").activeSelf);
        Game.Run("press Escape");
        Assert.True(Game.Find("Pause").activeSelf);

        Game.Run("click OpenGuide");
        Assert.True(Game.Find("GuidePanel").activeSelf && !Game.Find("Pause").activeSelf);
        Game.Run("click CloseGuide", "click Speed");
        // Speed divides the times by 50, turning 10 into 0.2 and 60 into 1.2; SpeedReset brings
        // wheat back to 10.
        Assert.Equal(0.2f, Game.Find<Growth>("Growth").WheatTime, 3);
        Assert.Equal(1.2f, Game.Find<WinParcel>("WinParcel").timeToGrowTree, 3);
        Game.Run("click SpeedReset");
        Assert.Equal(10, Game.Find<Growth>("Growth").WheatTime, 3);
        Game.Run("click Cheat");
        // The cheat adds 25000 to the starting 20.
        Assert.Equal(25020, money.money);
        Assert.Contains("-- scene MainMenu loaded", Game.Run("click ToMenu"));
        // ToMenu leaves the farm scene, so a fresh Start and Play are needed before Quit.
        Game.Start();
        Game.Run("click Play", "press Escape");
        Assert.Contains("-- the game quit", Game.Run("click Quit"));
    }

    [Fact]
    public void TheStatsCountSeedsAndTimePlayed()
    {
        inventory.WheatSeedsHere = 2;
        seeds.WheatChance = -1;
        // The first planting fails at chance -1. The second takes, and after 61 s, well past
        // wheat's 10, it is harvested as a double.
        Game.Run("press Alpha1", "click Land1");
        seeds.WheatChance = 10;
        money.WheatDbChance = 100;
        Game.Run("click Land1", "wait 61", "click Land1");
        Assert.EndsWith("used: 2 seeds", Game.Find<Text>("TotalSeeds").text);
        Assert.EndsWith("planted: 1 seeds", Game.Find<Text>("PlantedSeeds").text);
        Assert.EndsWith("planting: 1 seeds", Game.Find<Text>("FailedSeeds").text);
        Assert.EndsWith("Died seeds: 0", Game.Find<Text>("DiedSeeds").text);
        Assert.EndsWith("got: 1", Game.Find<Text>("DoubledSeeds").text);
        Assert.StartsWith("    You have been playing for: 0: 1: ", Game.Find<Text>("PlayedTime").text);
    }
}
