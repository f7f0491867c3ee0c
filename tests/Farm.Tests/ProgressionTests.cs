/*
 * Plays the farm from its start through the money, seeds and inventory members inherited from
 * FarmGame, with money set directly whenever a purchase must be afforded. Each test feeds key,
 * click, hover and wait commands to Game.Run, then asserts on button interactability, component
 * fields, sprite names and clock text. A click on a disabled button adds a "not interactable" line
 * to the returned log and does nothing else, which is how the tests check that an unlock order is
 * enforced.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Unlocks, house upgrades, map, parcels, taxes, losing and winning, played from the start.
public class ProgressionTests : FarmGame
{
    /// <summary>
    /// Reads whether the named object's Button currently accepts clicks.
    /// </summary>
    static bool Interactable(string button) => Game.Find<Button>(button).interactable;

    [Fact]
    public void CropsUnlockInTurnEachPayingAndRaisingTheTax()
    {
        TimeDisplayer tax = Game.Find<TimeDisplayer>("TimeText");
        // Starting money is too little for corn, so money stays at 20 and BuyCorn stays disabled.
        Game.Run("press B", "click Upgrades", "click UnlockCorn");
        Assert.False(Interactable("BuyCorn"));
        Assert.Equal(20, money.money);
        money.money = 100000;
        // Potato needs corn first, so its button is disabled even with plenty of money.
        Assert.Contains("'UnlockPotato' is not interactable", Game.Run("click UnlockPotato"));
        Game.Run("click UnlockCorn");
        Assert.True(Interactable("BuyCorn") && Interactable("UnlockPotato") && !Interactable("UnlockCorn"));
        Assert.Equal(99900, money.money);
        // One unlock multiplies the base bill of 10 by 1.7, giving 17.
        Assert.Equal(17, tax.TaxBill, 0.01);
        Assert.Equal("-100", Game.Find<Text>("UnlockSpent").text.Trim());
        Game.Run("click UnlockPotato", "click UnlockCarrot", "click UnlockPumpkin", "click UnlockTomato");
        Assert.True(Interactable("BuyTomato") && !Interactable("UnlockTomato"));
        Assert.Equal(100000 - 26100, money.money);
        // Five crop unlocks cost 26100 in total and give a bill of 10 × 1.7^5 ≈ 141.99.
        Assert.Equal(10 * System.Math.Pow(1.7, 5), tax.TaxBill, 0.01);
    }

    [Fact]
    public void HouseUpgradesInTurnDoWhatTheySayAndShowTheirTips()
    {
        Growth growth = Game.Find<Growth>("Growth");
        money.money = 100000;
        Game.Run("press B", "click Upgrades", "hover HouseTime10");
        Assert.True(Game.Find("HouseTime10Tip").activeSelf);
        Game.Run("leave HouseTime10");
        Assert.False(Game.Find("HouseTime10Tip").activeSelf);
        Assert.Contains("'HouseTax' is not interactable", Game.Run("click HouseTax"));
        Game.Run("click HouseTime10");
        // A 10% cut takes wheat time from 10 to 9.
        Assert.Equal(9, growth.WheatTime, 0.01);
        Game.Run("click HouseTax", "click HouseChance", "click HouseTime20", "click HouseSure");
        // The expected bill is 10 times 1.7 four times and times 0.9 once: 10 × 8.3521 × 0.9 ≈
        // 75.17.
        Assert.Equal(10 * 1.7 * 0.9 * System.Math.Pow(1.7, 3), Game.Find<TimeDisplayer>("TimeText").TaxBill, 0.01);
        Assert.Equal(10, money.TomatoDbChance);
        // The two time upgrades compound: 10 × 0.9 × 0.8 = 7.2.
        Assert.Equal(7.2, growth.WheatTime, 0.01);
        Assert.Equal(10, seeds.PumpkinChance);
        Assert.True(Game.Find<UnlockHouse>("Shop2").Unlocked5);
        // The five house upgrades together cost 26100, the same as the five crop unlocks.
        Assert.Equal(100000 - 26100, money.money);
    }

    [Fact]
    public void EachMapUnlockInTurnLetsThePlayerPastTheNextWall()
    {
        Transform player = Game.Find("Player").transform;
        money.money = 100000;
        Game.Run("hold S 1.25", "hold D 3");
        // Three seconds of walking right stop the player at 9.5, just short of the first wall.
        Assert.Equal(9.5, player.position.x, 0.1);
        // The bridge is the second map unlock, so it stays disabled until the stairs are bought.
        Assert.Contains("not interactable", Game.Run("press B", "click Upgrades", "click UnlockBridge"));
        // Each wall stands at x 10, 20, .. 50; past the last, three seconds take the player 12 units on.
        foreach (var (unlock, x) in new[] { ("Stairs", 19.5), ("Bridge", 29.5), ("Fence", 39.5), ("Bridge2", 49.5), ("Fence2", 61.5) })
        {
            // The shop is closed before walking, so the hold moves the player.
            Game.Run("press B", "click Upgrades", "click Unlock" + unlock, "click CloseShop2", "hold D 3");
            Assert.Equal(x, player.position.x, 0.1);
        }
        // The five map unlocks cost 16200 in total.
        Assert.Equal(100000 - 16200, money.money);
    }

    [Fact]
    public void BuyingAParcelTakesItsPriceAndFenceAndLetsItsLandsBePlanted()
    {
        // With starting money the purchase fails and the fence appears instead.
        Game.Run("click Lock2", "click BuyParcel");
        Assert.True(Game.Find("Lock2Fence").activeSelf);
        Game.Run("click CloseParcel");
        Assert.False(Game.Find("ParcelInfo").activeSelf);
        money.money = 100;
        Game.Run("click Lock2", "click BuyParcel");
        // The parcel costs 50.
        Assert.Equal(50, money.money);
        Assert.False(Game.Find("Lock2Fence").activeSelf || Game.Find("ParcelInfo").activeSelf);
        // Game.Find gives null once the lock object is gone.
        Assert.Null(Game.Find("Lock2"));
        inventory.WheatSeedsHere = 1;
        seeds.WheatChance = 10;
        // The player walks up, picks slot 1 and plants on Land5; Wheat0 is the first growth
        // sprite.
        Game.Run("hold W 2.5", "press Alpha1", "click Land5");
        Assert.Equal("Wheat0", Sprite("Land5"));

        Game.Run("click AutoLock", "click BuyAutoParcel");
        Assert.True(Game.Find("AutoLockFence").activeSelf);
        money.money = 1000;
        Game.Run("click BuyAutoParcel");
        // The auto parcel costs 500.
        Assert.Equal(500, money.money);
        Assert.False(Game.Find("AutoLockFence").activeSelf || Game.Find("AutoParcelInfo").activeSelf);
    }

    [Fact]
    public void TheTaxClockCountsDownTurnsYellowAndTakesTheBillEachRound()
    {
        Text clock = Game.Find<Text>("TimeText");
        // The clock starts at three minutes, so 02:59 shows after 1.5 seconds.
        Game.Run("wait 1.5");
        Assert.Equal("02:59", clock.text);
        Game.Run("wait 120");
        Assert.Equal("00:59", clock.text);
        Assert.Equal(Color.yellow, clock.color);
        Game.Run("wait 59");
        // At the end of the round the bill of 10 is taken from the starting 20.
        Assert.Equal(10, money.money);
        Assert.Equal("02:59", clock.text);
        Assert.Equal(Color.white, clock.color);
        // With no unlocks bought, the next bill stays at 10.
        Assert.Equal("(10)", Game.Find<Text>("TaxText").text);
    }

    [Fact]
    public void ARoundEndingWithTooLittleMoneyLosesAndSpaceGoesToTheMenu()
    {
        money.money = 9;
        // 181 seconds passes the round end at 180, and 9 cannot pay the bill of 10.
        Game.Run("wait 181");
        Assert.True(Game.Find("LoseScreen").activeSelf && Game.Find("StatsScene").activeSelf);
        Assert.False(Game.Find("Inventory").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("-- scene MainMenu loaded", Game.Run("press Space"));
        Game.Run("click Play", "hold D 1");
        // Moving 4 units in one second matches 12 units in three, so time runs normally again
        // after the loss.
        Assert.Equal(4, Game.Find("Player").transform.position.x, 0.1);
    }

    [Fact]
    public void TheFinalTreeGrowsOnlyWithBothUnlocksAndNearAndWinsTheGame()
    {
        // Without both unlocks, clicking the parcel plants nothing.
        Game.Run("hold A 0.5", "click WinParcel");
        Assert.Null(Sprite("WinParcel"));
        Game.Find<UnlockHouse>("Shop2").Unlocked5 = true;
        Game.Find<CornUnlock>("Shop2").TomatoUnlocked = true;
        money.money = 100000;
        // Once the player has walked right, the parcel is too far away and the click does nothing.
        Game.Run("hold D 0.5", "click WinParcel");
        Assert.Null(Sprite("WinParcel"));
        Game.Run("hold A 0.5", "click WinParcel");
        // With both unlocks, money and the player nearby, the final seed is planted at stage 0.
        Assert.Equal("FinalSeed0", Sprite("WinParcel"));
        Game.Run("wait 30");
        // Each 30 seconds grows the tree one stage.
        Assert.Equal("FinalSeed1", Sprite("WinParcel"));
        Game.Run("wait 30", "click WinParcel");
        Assert.True(Game.Find("WinScreen").activeSelf && Game.Find("StatsScene").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Space on the win screen quits the game, while on the lose screen it loads the menu.
        Assert.Contains("-- the game quit", Game.Run("press Space"));
    }

    [Fact]
    public void BuyFarmLoadsTheWinScreenOnlyWith20000()
    {
        money.money = 19999;
        // 19999 loads no scene, so 20000 is the exact threshold.
        Assert.DoesNotContain("scene", Game.Run("press B", "click Upgrades", "click BuyFarm"));
        money.money = 20000;
        Assert.Contains("-- scene WinScreen loaded", Game.Run("click BuyFarm"));
    }
}
