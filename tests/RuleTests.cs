/*
 * Pins down the rules behind play: how words wrap into rows and shift the row block, when coins
 * are paid and the saved level raised, how hints charge or refuse, when the tutorial appears, what
 * happens at level 64 and the coin floor for buying a level. Several tests play more than once,
 * relying on Play calling Start to build a new scene over the same PlayerPrefs file, so what one
 * run saved carries into the next.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that play rests on.
/// </summary>
public class RuleTests : Game
{
    [Fact]
    public void WordsThatDoNotFitStartANewRowThatIsCentredAndRaiseTheBlock()
    {
        // APPLE leaves 145 free, too little for PIE: two rows, raised by 20.
        Play(1);
        // Rows and Rows_Help are laid out the same way, so every layout check runs over both. The
        // third row stays empty for a two-row answer.
        foreach (Transform[] rows in new[] { gm.Rows, gm.Rows_Help })
        {
            Assert.Equal(new[] { 5, 3, 0 }, System.Array.ConvertAll(rows, row => row.childCount));
            Assert.Equal(new[] { -72f, -177f, 0f }, System.Array.ConvertAll(rows, row => row.localPosition.x));
            // This checks the spacing of slots inside a row, apart from the row's own offset.
            Assert.Equal(-105f, rows[0].GetChild(1).localPosition.x);
        }
        Assert.Equal(20f, gm.RowsManager.localPosition.y);
        Assert.Equal(20f, gm.RowsManager_Help.localPosition.y);

        // FISH AND CHIPS takes three rows, raised by 50 from where the block started, not from
        // where the last level left it; a single row puts it back.
        Click(() => gm.EnableLevel(2));
        // FISH, AND and CHIPS fill 4, 3 and 5 slots, so each word gets a row of its own.
        foreach (Transform[] rows in new[] { gm.Rows, gm.Rows_Help })
        {
            Assert.Equal(new[] { 4, 3, 5 }, System.Array.ConvertAll(rows, row => row.childCount));
            Assert.Equal(new[] { -125f, -177f, -72f }, System.Array.ConvertAll(rows, row => row.localPosition.x));
        }
        Assert.Equal(50f, gm.RowsManager.localPosition.y);
        Assert.Equal(50f, gm.RowsManager_Help.localPosition.y);

        // Going back to a one-row level returns both blocks to y 0.
        Click(() => gm.EnableLevel(0));
        Assert.Equal(0f, gm.RowsManager.localPosition.y);
        Assert.Equal(0f, gm.RowsManager_Help.localPosition.y);
    }

    [Fact]
    public void TenCoinsComeOnALevelsFirstWinOnly()
    {
        // Level 0 is won a second time, which still shows the win menu but leaves Odlar at 10.
        Play(0);
        Type("SUN");
        Click(() => gm.EnableLevel(0));
        Type("SUN");

        Assert.True(gm.Win_Menu.activeSelf);
        Assert.Equal(10, Odlar);
        Assert.Equal("10", gm.TxtShowOdlar.text);
    }

    [Fact]
    public void ReplayingAnEarlierLevelNeverLowersTheSavedLevel()
    {
        // With Level 3 saved, winning level 0 moves gm.Level to 1 but leaves the saved value at 3.
        PlayerPrefs.SetInt("Level", 3);
        Play(0);
        Type("SUN");
        Click(gm.GoToNextLevelBtn);

        Assert.Equal(1, gm.Level);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void EachHintOpensTheShopAndChargesNothingWhenCoinsAreShort()
    {
        // 39 is below the cheapest hint price of 40, so every hint must open the shop instead. The
        // shop is hidden before each hint so that each opening is seen on its own, and afterwards
        // coins and hint panels are as the level began.
        PlayerPrefs.SetInt("Odlar", 39);
        Play(0);
        foreach (System.Action hint in new System.Action[] { gm.Get_Help_1, gm.Get_Help_2, gm.Get_Help3, gm.Get_Help4 })
        {
            Shop.SetActive(false);
            Click(hint);
            Assert.True(Shop.activeSelf);
        }

        Assert.Equal(39, Odlar);
        Assert.Equal("___", Slots(gm.Rows_Help));
        Assert.True(gm.Help_2_Gm.activeSelf);
        Assert.False(gm.Help3_Open_Gm.activeSelf);
        Assert.True(gm.Help4_Open_Gm.activeSelf);
    }

    [Fact]
    public void Hint1RevealsLeftToRightAndChargesNothingOnceAllIsRevealed()
    {
        // 300 coins pay for three reveals at 60 each, filling SUN and leaving 120. The fourth
        // click finds nothing left and charges nothing.
        PlayerPrefs.SetInt("Odlar", 300);
        Play(0);
        Click(gm.Get_Help_1);
        Assert.Equal("S__", Slots(gm.Rows_Help));
        Click(gm.Get_Help_1);
        Click(gm.Get_Help_1);
        Click(gm.Get_Help_1);

        Assert.Equal("SUN", Slots(gm.Rows_Help));
        Assert.Equal(120, Odlar);
    }

    [Fact]
    public void Hints3And4ChargeOnceALevelThenOpenFree()
    {
        PlayerPrefs.SetInt("Odlar", 200);
        Play(0);
        // First uses cost 40 for hint 3 and 60 for hint 4. Reopening hint 3 and pressing hint 4
        // again take nothing, so 200 - 100 = 100.
        Click(gm.Get_Help3);
        Click(gm.closeHelp3);
        Click(gm.Get_Help3);
        Click(gm.Get_Help4);
        Click(gm.Get_Help4);

        Assert.True(gm.Help3_Open_Gm.activeSelf);
        Assert.False(gm.Help4_Open_Gm.activeSelf);
        Assert.Equal(100, Odlar);

        Type("SUN");
        // The next level shows hint 3's price label and the hint 4 cover again, so the free
        // reopening lasts one level.
        Click(gm.GoToNextLevelBtn);
        Assert.True(gm.T_Show_Coin_Help3.activeSelf);
        Assert.True(gm.Help4_Open_Gm.activeSelf);
    }

    [Fact]
    public void TutorialComesOnlyWhileTheSavedLevelAndHelpNumberOwnAreZero()
    {
        Play(0);
        // The canvas child count shows whether the tutorial was added: one when saved Level and
        // Help_NumberOwn are both 0, none when either is not.
        Assert.Equal(1, gm.Cavas_Trasform2.transform.childCount);

        PlayerPrefs.SetInt("Help_NumberOwn", 1);
        Play(0);
        Assert.Equal(0, gm.Cavas_Trasform2.transform.childCount);

        PlayerPrefs.SetInt("Help_NumberOwn", 0);
        PlayerPrefs.SetInt("Level", 1);
        Play(0);
        Assert.Equal(0, gm.Cavas_Trasform2.transform.childCount);
    }

    [Fact]
    public void FromSavedLevel64AWinShowsComingSoonAndTheMenuInsteadOfNextLevel()
    {
        // At saved Level 64 the win menu swaps the next-level button for the coming-soon text and
        // a menu button.
        PlayerPrefs.SetInt("Level", 64);
        Play(64);
        Type("THEEND");

        Assert.True(gm.Win_Menu.activeSelf);
        Assert.False(gm.Btn_NextLevel.activeSelf);
        Assert.True(gm.Text_ComeSoon.activeSelf);
        Assert.True(gm.Btn_Go_Menu.activeSelf);
    }

    [Fact]
    public void BuyLevelRefusesUnderHundredInCoin()
    {
        PlayerPrefs.SetInt("Odlar", 500);
        Play(0);
        // Coin at 99 is one below the price, so level, saved level, Coin and the empty slots all
        // stay unchanged, even with 500 in Odlar.
        gm.Coin = 99;
        Click(gm.BuyLevel);

        Assert.Equal(0, gm.Level);
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
        Assert.Equal(99, gm.Coin);
        Assert.Equal("___", Slots(gm.Rows));
    }
}
