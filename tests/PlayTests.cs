/*
 * Drives the game through the same handlers its buttons call, one test per player action. Each
 * test checks the panels shown, the letters in the slots and the coin total kept under the Odlar
 * key in PlayerPrefs. Every test gets a fresh PlayerPrefs file from the Game base, so values
 * written before Start or Play are what the game reads when it builds the scene. Level 0 is
 * answered with SUN, and each click runs the player loop until idle, so assertions see the state
 * after any delayed work.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each thing the player does in the game, driven through the buttons as a player would.
/// </summary>
public class PlayTests : Game
{
    [Fact]
    public void StartShowsTheMenuAndTheSavedCoins()
    {
        // Coins are written before Start, so the menu's counter must come from the saved value and
        // not from a default.
        PlayerPrefs.SetInt("Odlar", 25);
        Start();

        Assert.True(gm.Gm_Menu.activeSelf);
        Assert.False(gm.Gm_InLevel.activeSelf);
        Assert.False(gm.Gm_InGame.activeSelf);
        Assert.Equal("25", gm.TxtShowOdlar.text);
    }

    [Fact]
    public void LevelListOpensAndGoesBackToTheMenu()
    {
        Start();
        // GoToInLevel and GoToInMenu swap the level list and the menu, so each check pairs one
        // shown panel with the other hidden.
        Click(gm.GoToInLevel);
        Assert.True(gm.Gm_InLevel.activeSelf);
        Assert.False(gm.Gm_Menu.activeSelf);

        Click(gm.GoToInMenu);
        Assert.True(gm.Gm_Menu.activeSelf);
        Assert.False(gm.Gm_InLevel.activeSelf);
    }

    [Fact]
    public void PlayBuildsTheSavedLevel()
    {
        // Saving level 1 before pressing play checks that GoToReady builds the saved level rather
        // than level 0. Its eight slots, keys, clues and picture all come from DB[1].
        PlayerPrefs.SetInt("Level", 1);
        Start();
        Click(gm.GoToReady);

        Assert.True(gm.Gm_InGame.activeSelf);
        Assert.Equal("________", Slots(gm.Rows));
        Assert.Equal("________", Slots(gm.Rows_Help));
        // The key labels joined in order must spell out the level's BtnChar array exactly, so key
        // order follows the database.
        Assert.Equal(new string(gm.DB[1].BtnChar), string.Concat(System.Array.ConvertAll(gm.BtnsChar, key => key.GetComponent<Text>().text)));
        Assert.Equal(gm.DB[1].stringText, System.Array.ConvertAll(gm.DB[1].TextHelp, text => text.text));
        Assert.Same(gm.DB[1].ImgLevel, gm.Img.sprite);
    }

    [Fact]
    public void KeyFillsTheFirstEmptySlotAndHidesItself()
    {
        Play(0);
        // With all three slots empty, N goes to the first one, and its key is hidden through
        // activeSelf rather than removed.
        Type("N");

        Assert.Equal("N__", Slots(gm.Rows));
        Assert.False(System.Array.Find(gm.BtnsChar, key => key.GetComponent<Get_Btn>().Character == 'N').activeSelf);
    }

    [Fact]
    public void SlotClickTakesTheLetterBackAndShowsItsKey()
    {
        Play(0);
        Type("SN");
        // After typing SN the first slot holds S. Clicking it empties that slot, hides its image
        // and shows the S key again, leaving N in place.
        TextBtn slot = gm.Rows[0].GetChild(0).GetComponent<TextBtn>();
        Click(slot.Btn_Click);

        Assert.Equal("_N_", Slots(gm.Rows));
        Assert.False(slot.Img.activeSelf);
        Assert.All(gm.BtnsChar, key => Assert.True(key.activeSelf || key.GetComponent<Get_Btn>().Character == 'N'));

        // The next letter fills the first empty slot, which is the freed one and not the one after
        // N.
        Type("S");
        Assert.Equal("SN_", Slots(gm.Rows));
    }

    [Fact]
    public void WrongAnswerClearsEverySlotAndShowsTheKeysAgain()
    {
        Play(0);
        // NUS fills all three slots with a wrong answer. The game clears them and shows every key,
        // with no fail panel, no win menu, NumCheck back at zero and no coins paid.
        Type("NUS");

        Assert.Equal("___", Slots(gm.Rows));
        Assert.All(gm.BtnsChar, key => Assert.True(key.activeSelf));
        Assert.False(gm.Panel_Fail.activeSelf);
        Assert.False(gm.Win_Menu.activeSelf);
        Assert.Equal(0, gm.NumCheck);
        Assert.Equal(0, Odlar);

        // A slot that the player empties while the slots flash red is not counted twice.
        Type("NU");
        // Btn_Click is called directly and only one frame is run, so the first slot is clicked
        // while the wrong answer is still being cleared.
        Key('S').Btn_Click();
        PlayerLoop.Frame();
        Click(gm.Rows[0].GetChild(0).GetComponent<TextBtn>().Btn_Click);
        Assert.Equal(0, gm.NumCheck);
    }

    [Fact]
    public void RightAnswerShowsTheWinMenuAndPaysTenCoins()
    {
        Play(0);
        // A right answer shows the win menu with its next-level button and colours the slots
        // green, checked here on the last slot. It also pays 10 into Odlar and into the shown
        // counter.
        Type("SUN");

        Assert.True(gm.Win_Menu.activeSelf);
        Assert.True(gm.Btn_NextLevel.activeSelf);
        Assert.Equal(Color.green, gm.Rows[0].GetChild(2).GetComponent<TextBtn>().Img.GetComponent<Image>().color);
        Assert.Equal(10, Odlar);
        Assert.Equal("10", gm.TxtShowOdlar.text);
    }

    [Fact]
    public void NextLevelRaisesTheSavedLevelAndBuildsIt()
    {
        Play(0);
        Type("SUN");
        // GoToNextLevelBtn raises the saved Level from 0 to 1, hides the win menu and builds level
        // 1, whose empty slots and picture are checked.
        Click(gm.GoToNextLevelBtn);

        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.False(gm.Win_Menu.activeSelf);
        Assert.Equal("________", Slots(gm.Rows));
        Assert.Same(gm.DB[1].ImgLevel, gm.Img.sprite);
    }

    [Fact]
    public void BuyLevelSpendsHundredFromCoinAndSkipsTheLevel()
    {
        Play(0);
        // Coin is separate from the saved Odlar total. At exactly 100, BuyLevel accepts and leaves
        // it at 0, while RuleTests shows 99 being refused.
        gm.Coin = 100;
        Click(gm.BuyLevel);

        Assert.Equal(0, gm.Coin);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal("________", Slots(gm.Rows));
    }

    [Fact]
    public void Hint1RevealsALetterForSixty()
    {
        // With 100 coins, hint 1 writes the first answer letter into the help row only, leaving
        // the player's slots empty. It takes 60, leaving 40.
        PlayerPrefs.SetInt("Odlar", 100);
        Play(0);
        Click(gm.Get_Help_1);

        Assert.Equal("S__", Slots(gm.Rows_Help));
        Assert.Equal("___", Slots(gm.Rows));
        Assert.Equal(40, Odlar);
        Assert.Equal("40", gm.TxtShowOdlar.text);
    }

    [Fact]
    public void Hint2HidesTheExtraKeysForSixty()
    {
        PlayerPrefs.SetInt("Odlar", 100);
        Play(0);
        // Hint 2 keeps shown only the keys whose letter is in SUN and hides the rest, along with
        // its own button.
        Click(gm.Get_Help_2);

        Assert.All(gm.BtnsChar, key => Assert.Equal("SUN".IndexOf(key.GetComponent<Get_Btn>().Character) >= 0, key.activeSelf));
        Assert.False(gm.Help_2_Gm.activeSelf);
        Assert.Equal(40, Odlar);
    }

    [Fact]
    public void Hint3ShowsTheClueForFortyAndCloses()
    {
        PlayerPrefs.SetInt("Odlar", 100);
        Play(0);
        // Hint 3 opens the panel with the level's first clue, hides its price label and costs 40,
        // leaving 60. Then closeHelp3 hides the panel.
        Click(gm.Get_Help3);

        Assert.True(gm.Help3_Open_Gm.activeSelf);
        Assert.Equal(gm.DB[0].stringText[0], gm.Help3_Open_Gm.GetComponentInChildren<Text>().text);
        Assert.False(gm.T_Show_Coin_Help3.activeSelf);
        Assert.Equal(60, Odlar);

        Click(gm.closeHelp3);
        Assert.False(gm.Help3_Open_Gm.activeSelf);
    }

    [Fact]
    public void Hint4UncoversTheSecondClueForSixty()
    {
        PlayerPrefs.SetInt("Odlar", 100);
        Play(0);
        // The cover over the second clue is shown when the level starts, and hint 4 hides it for
        // 60.
        Assert.True(gm.Help4_Open_Gm.activeSelf);
        Click(gm.Get_Help4);

        Assert.False(gm.Help4_Open_Gm.activeSelf);
        Assert.Equal(40, Odlar);
    }

    [Fact]
    public void PictureZoomsInAndOut()
    {
        // Level 2 is played so the zoomed picture can be matched against DB[2].
        Play(2);
        Click(gm.Full_Size_Img);
        Assert.True(gm.ImgFulSize_Gm.activeSelf);
        Assert.Same(gm.DB[2].ImgLevel, gm.ImgFulSize_Gm.GetComponentInChildren<Image>().sprite);

        Click(gm.Small_Size_Img);
        Assert.False(gm.ImgFulSize_Gm.activeSelf);
    }

    [Fact]
    public void RatePanelShowsOnlyAtSavedLevelFourAndCloses()
    {
        // The rate panel follows the saved Level, not the played one. Play calls Start again, so
        // the second scene is built fresh over the same PlayerPrefs file.
        PlayerPrefs.SetInt("Level", 3);
        Play(3);
        Assert.False(gm.Panel_Rate.activeSelf);

        PlayerPrefs.SetInt("Level", 4);
        Play(4);
        Assert.True(gm.Panel_Rate.activeSelf);
        Click(gm.Cansel_Rate);
        Assert.False(gm.Panel_Rate.activeSelf);
    }

    [Fact]
    public void CoinGrantsAddToTheSavedAndShownTotal()
    {
        Start();
        // Each grant adds its argument to a fresh file's zero: 480 + 10 + 30 + 5 = 525, in both
        // the saved and the shown total.
        Click(() => gm.Shop_Coin_480(480));
        Click(() => gm.GardoneCoin10(10));
        Click(() => gm.Ad_30(30));
        Click(() => gm.PlusCoinReward(5));

        Assert.Equal(525, Odlar);
        Assert.Equal("525", gm.TxtShowOdlar.text);
    }

    [Fact]
    public void RestartKeepsTheSavedLevelAndCoins()
    {
        Play(0);
        Type("SUN");
        Click(gm.GoToNextLevelBtn);

        // Setting the path again drops what was read, as a new run of the program would.
        PlayerPrefs.path = PlayerPrefs.path;
        // The new scene reads the reloaded file, so the 10 coins from the win and the saved Level
        // 1 must both come from disk.
        Start();
        Assert.Equal("10", gm.TxtShowOdlar.text);
        Click(gm.GoToReady);
        Assert.Same(gm.DB[1].ImgLevel, gm.Img.sprite);
    }
}
