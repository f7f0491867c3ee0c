/*
 * Tests the automation. Each test starts from FarmGame's fresh game, drives it with Game.Run
 * command strings and checks sprite names, money and panel states. The commands are key presses,
 * holds and waits in seconds, and clicks on named objects. Plant sows the manual lands from the
 * inventory rather than through the shop.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The auto planter, the lab's prizes, neighbouring lands, arrows, the sign and the river.
public class AutomationTests : FarmGame
{
    /// <summary>
    /// Stocks wheat, potato and carrot and sets their chance to 10, the value these tests use for a
    /// planting that takes. It then selects the crop by key and clicks each land in order.
    /// </summary>
    void Plant(string key, params string[] lands)
    {
        // There is one seed more than lands. Plant("Alpha4", "Land2") gives two carrots, so after
        // one planting the count of 1 shows that the neighbour the carrot sowed took no seed.
        inventory.WheatSeedsHere = inventory.PotatoSeedsHere = inventory.CarrotSeedsHere = lands.Length + 1;
        seeds.WheatChance = seeds.PotatoChance = seeds.CarrotChance = 10;
        Game.Run("press " + key);
        Game.Run(lands.Select(l => "click " + l).ToArray());
    }

    [Fact]
    public void TheAutoPlanterKeepsItsLandsSownFromTheShopAndTheyAreHarvestedNear()
    {
        money.money = 100000;
        seeds.WheatChance = 10;
        Game.Run("click AutoLock", "click BuyAutoParcel", "press B", "click Upgrades", "click UnlockStairs", "click CloseShop2", "click AutoPlanter");
        Assert.False(Game.Find("AutoPlanterInfo").activeSelf);
        Game.Run("hold D 3", "click AutoPlanter");
        // 7 cannot pay for eight wheats at 1 each, so wheat is chosen (BWheat) but nothing is
        // sown. At 108, one frame sows all eight and leaves 100.
        money.money = 7;
        Game.Run("click AutoWheat");
        Assert.Equal("BWheat", Sprite("AutoPlanter"));
        Assert.False(Game.Find("AutoPlanterInfo").activeSelf);
        Assert.Equal("DefaultLand", Sprite("AutoLand1"));
        money.money = 108;
        Game.Run("wait 0");
        Assert.All(Enumerable.Range(1, 8), i => Assert.Equal("Wheat0", Sprite("AutoLand" + i)));
        Assert.Equal(100, money.money);
        Assert.Equal(8, stats.totalseeds);

        Game.Run("wait 10", "click AutoLand1", "click AutoLand5");
        // 101 is 100, plus 2 for AutoLand1's wheat, minus 1 to sow it again; that is why AutoLand1
        // is back at Wheat0. AutoLand5 stays grown.
        Assert.Equal(101, money.money);
        Assert.Equal("Wheat0", Sprite("AutoLand1"));
        Assert.Equal("Wheat2", Sprite("AutoLand5"));
        Game.Run("hold A 2");
        // X7 counts the grown auto lands: all except the resown AutoLand1.
        Assert.Equal("X7", Game.Find<Text>("AutoArrowCount").text);
        Assert.True(Game.Find("AutoArrowSign").activeInHierarchy);
        // After AutoStop, a harvested land is left empty instead of being resown.
        Game.Run("hold D 2", "click AutoPlanter", "click AutoStop", "wait 10", "click AutoLand1");
        Assert.Equal("BDefault", Sprite("AutoPlanter"));
        Assert.Equal("DefaultLand", Sprite("AutoLand1"));
        Game.Run("click AutoPlanter", "click AutoClose");
        Assert.False(Game.Find("AutoPlanterInfo").activeSelf);
    }

    [Fact]
    public void TheCollectorHarvestsGrownLandsAfterTwoSeconds()
    {
        Plant("Alpha1", "Land1");
        Game.Run("press B", "click Upgrades", "click LabCollector", "click CloseShop2", "wait 11");
        // The wheat is grown at 10 s and still unharvested at 11 s; by 12.1 s the collector has
        // taken it, paying 20 + 2 = 22.
        Assert.Equal("Wheat2", Sprite("Land1"));
        Game.Run("wait 1.1");
        Assert.Equal("DefaultLand", Sprite("Land1"));
        Assert.Equal(22, money.money);
    }

    [Fact]
    public void ThePrizesGrowThriceAsFastAndPayThriceButHalfTheCropsDie()
    {
        // A fixed seed makes the live and dead crops come out the same every run.
        Random.InitState(1); // so that some crops live and some die
        Game.Run("hold D 1");
        Plant("Alpha1", "Land1", "Land2", "Land3", "Land4");
        // 3.4 s is just over 10 / 3, so a wheat growing three times as fast is grown by then. The
        // lands that are not grown count as dead.
        Game.Run("press B", "click Upgrades", "click LabFastGrow", "click LabBigMoney", "click CloseShop2", "wait 3.4");
        string[] grown = Enumerable.Range(1, 4).Select(i => "Land" + i).Where(l => Sprite(l) == "Wheat2").ToArray();
        Assert.Equal(4 - grown.Length, stats.DieSeeds);
        Assert.NotEmpty(grown);
        Assert.NotEqual(4, grown.Length);
        Game.Run("click " + grown[0]);
        // 26 is 20 plus three times wheat's 2.
        Assert.Equal(26, money.money);
    }

    [Fact]
    public void APotatoSpeedsItsNeighbourAndACarrotMaySowItsNeighbour()
    {
        Random.InitState(3); // so that the carrot sows its neighbour
        Plant("Alpha4", "Land2");
        Game.Run("wait 0");
        Assert.Equal("Carrot0", Sprite("Land1"));
        Assert.Equal(1, inventory.CarrotSeedsHere);

        Game.Run("hold D 1");
        Plant("Alpha3", "Land4");
        Plant("Alpha1", "Land3");
        Game.Run("wait 9.1");
        // The potato on Land4 cuts Land3's time to 0.9, so the 10 s wheat is grown in 9 s, inside
        // the 9.1 s waited.
        Assert.Equal(0.9f, Game.Find<VegetableBehaviour>("Land3").TimeReduce);
        Assert.Equal("Wheat2", Sprite("Land3"));
    }

    [Fact]
    public void TheArrowPointsAtGrownCropsFromAfarWithItsLabelUprightAndHidesNear()
    {
        Plant("Alpha1", "Land1");
        Game.Run("wait 10");
        Assert.True(Game.Find("ArrowSign").activeInHierarchy);
        Assert.Equal("X1", Game.Find<Text>("ArrowCount").text);
        PointingArrowBehaviour arrow = Game.Find<PointingArrowBehaviour>("Arrow");
        Transform label = Game.Find("ArrowLabel").transform;
        foreach (string walk in new[] { "wait 0", "hold D 2.25" })
        {
            Game.Run(walk);
            Vector3 toLands = arrow.midPoint - Game.Find("Player").transform.position;
            // The angle must match, within half a degree, the direction from the player to the
            // lands' midPoint. It is checked at the start and again at x 9 after walking right.
            Assert.Equal(System.Math.Atan2(toLands.y, toLands.x) * 180 / System.Math.PI, arrow.angle, 0.5);
            Assert.True((label.rotation * new Vector3(1, 0, 0)).x >= 0);
        }
        // This brings the player back to (4, 3), beside the first row, where the sign must hide.
        Game.Run("hold A 1.25", "hold W 0.75");
        Assert.False(Game.Find("ArrowSign").activeSelf);
    }

    [Fact]
    public void TheSignOpensGrowingNearAndClosesAwayAndTheGuideMessageScales()
    {
        // 0.75 s left at speed 4 puts the player at x -3, on the sign; 1 s right then moves the
        // player to x 1, away from it.
        Game.Run("hold A 0.75", "wait 0.5");
        Assert.True(Game.Find("SignPanel").activeSelf && Game.Find<Text>("SignText").enabled);
        Assert.Equal(575, Game.Find<RectTransform>("SignPanel").sizeDelta.x, 1);
        Game.Run("hold D 1");
        Assert.False(Game.Find<Text>("SignText").enabled);
        Game.Run("wait 0.5");
        Assert.False(Game.Find("SignPanel").activeSelf);

        RectTransform message = Game.Find<RectTransform>("MessagePanel");
        Game.Run("press Escape", "click OpenGuide", "click OpenMessage");
        Assert.Equal(1000, message.sizeDelta.x, 0);
        Game.Run("click CloseMessage");
        Assert.True(message.localScale.x < 0.001f);
    }

    [Fact]
    public void TheRiverPlaysOnlyWithinSevenUnits()
    {
        money.money = 100;
        Game.Run("hold S 1", "hold D 3");
        Assert.False(Game.Find<AudioSource>("River").isPlaying);
        // Before the stairs open, the wall at x 10 stands between the player and the river at x
        // 25. After they open, walking on brings the player within reach.
        Game.Run("press B", "click Upgrades", "click UnlockStairs", "click CloseShop2", "hold D 3");
        Assert.True(Game.Find<AudioSource>("River").isPlaying);
    }
}
