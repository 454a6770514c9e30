/*
 * Builds the whole game scene as a tree of GameObjects in code and returns its GameManager, with
 * that manager's fields pointing into the tree. Build first clears whatever the player loop still
 * holds. It then hangs every shown panel under Canvas, keeps the slot and effect templates under
 * an inactive Prefabs root, and turns each Levels entry into a DataBase. Each clickable object
 * goes into Buttons with a command word and a handler, which Program matches against input lines
 * and prints beside the object. The behaviours added here first get Start on the next PlayerLoop
 * frame, not during Build.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the engine would load for GameManager: its panels, rows, keys,
/// prefabs and levels, and the buttons that a player can click, each with the handler that it
/// calls.
/// </summary>
public static class Scene
{
    // Each level: the words, the clue in the hint-3 panel, and the clue behind the hint-4 cover.
    // A word has at most 6 letters, and a level at most 12, so that it fits 3 rows and 14 keys.
    static string[] Levels =
    {
        "SUN|It shines in the day|It is hot and yellow",
        "APPLE PIE|A sweet baked dish|Made with fruit",
        "FISH AND CHIPS|A meal from the sea|Wrapped in paper",
        "MOON|It shines at night|It goes round the earth",
        "RED CAR|A vehicle and a colour|Fast and bright",
        "CAT|A pet that purrs|It chases mice",
        "BIG DOG|A large pet|It barks",
        "TRAIN|It runs on rails|It has carriages",
        "RAIN|Water from the clouds|Take an umbrella",
        "SNOW MAN|Built in winter|It has a carrot nose",
        "TREE|It has leaves|Birds nest in it",
        "BOOK|You read it|It has pages",
        "CLOCK|It tells the time|It ticks",
        "HOUSE|A place to live|It has a roof",
        "BREAD|Baked every morning|Made from flour",
        "PIANO|A musical instrument|It has black and white keys",
        "SHIP|It sails the sea|Bigger than a boat",
        "STAR|It twinkles at night|The sun is one",
        "BEE|It makes honey|It buzzes",
        "CHEESE|Made from milk|Mice love it",
        "HOT TEA|A warm drink|Made from leaves",
        "KITE|It flies on a string|Best on a windy day",
        "GUITAR|It has six strings|Played with the fingers",
        "BRIDGE|It crosses a river|Cars drive over it",
        "ROBOT|A machine that moves|Made of metal",
        "FROG|It hops|Green and lives by ponds",
        "CAMERA|It takes pictures|Say cheese",
        "ISLAND|Land in the sea|Water all around",
        "CASTLE|A king lives here|It has towers",
        "PENCIL|You write with it|It needs sharpening",
        "SPIDER|It has eight legs|It spins a web",
        "RIVER|Water that flows|It runs to the sea",
        "WINDOW|Made of glass|You look through it",
        "LEMON|A sour fruit|It is yellow",
        "HORSE|You can ride it|It neighs",
        "TIGER|A big striped cat|It lives in the jungle",
        "CANDLE|It gives light|It has a wick",
        "PLANET|It goes round a star|Earth is one",
        "CLOUD|White and in the sky|It brings rain",
        "ICE CREAM|A cold sweet|Served in a cone",
        "BEACH|Sand by the sea|Good on a summer day",
        "TURTLE|It carries its home|Slow, with a shell",
        "ROCKET|It flies to space|It has engines",
        "GARDEN|Flowers grow here|Behind a house",
        "ORANGE|A fruit and a colour|Round and juicy",
        "MOUSE|A small animal|It squeaks",
        "DRUM|You hit it|It keeps the beat",
        "FOREST|Many trees together|Wolves live here",
        "PIZZA|Flat and round|Cheese on top",
        "SOCKS|You wear them on your feet|They come in pairs",
        "BUS STOP|Wait here for a ride|Beside the road",
        "WHALE|The biggest animal in the sea|It sings",
        "MIRROR|It shows your face|Made of glass",
        "TENT|You sleep in it outdoors|Used for camping",
        "HONEY|Sweet and golden|Bees make it",
        "PARROT|A colourful bird|It can talk",
        "WALLET|It holds money|In your pocket",
        "VIOLIN|It has a bow|Played under the chin",
        "DESERT|Hot and full of sand|Camels live here",
        "BANANA|A long fruit|Monkeys like it",
        "LADDER|You climb it|It has rungs",
        "SEAL|It lives on the ice|It claps its flippers",
        "SCHOOL|Children learn here|It has classrooms",
        "PIRATE SHIP|It flies a black flag|It looks for treasure",
        "THE END|The last page|Nothing comes after it",
    };

    /// <summary>
    /// Root of everything that Program prints; Prefabs is a separate root, so the templates never
    /// appear in the output.
    /// </summary>
    public static GameObject Canvas;

    /// <summary>
    /// Every button on the screen: the command that clicks it, the object that must be shown for
    /// it to be clicked, and what it calls.
    /// </summary>
    public static List<(string Command, GameObject Object, System.Action Click)> Buttons;

    /// <summary>
    /// Unloads the scene that was loaded before, then builds this one. Its behaviours start on the
    /// first frame.
    /// </summary>
    public static GameManager Build()
    {
        // FindObjectOfType returns the first active match in GameObject.all, so a GameManager left
        // from an earlier Build would be the one that key and slot clicks reach.
        PlayerLoop.Reset();
        // A fresh list, so that no command still points at an object of an unloaded scene.
        Buttons = new List<(string, GameObject, System.Action)>();
        Canvas = new GameObject("Canvas");
        var prefabs = new GameObject("Prefabs");
        // While Prefabs is inactive, its children are not activeInHierarchy, so the player loop
        // gives the template TextBtn no Start or Update and FindObjectOfType skips it. Copies keep
        // the Slot's own activeSelf of true, so they come alive once parented under a shown row.
        prefabs.SetActive(false);

        GameManager gm = Add("GameManager", Canvas).AddComponent<GameManager>();
        gm._AudioSource = gm.gameObject.AddComponent<AudioSource>();
        gm._audioClip_Falil = new AudioClip();
        gm._audioClip_Win = new AudioClip();
        gm._audioClip_Help1 = new AudioClip();
        gm._audioClip_Help2_Bom = new AudioClip();
        gm._Coin_Minez = new AudioClip();
        gm.TxtShowOdlar = Add("Coins", Canvas, "0").GetComponent<Text>();
        gm.TxtShowOdlar.gameObject.AddComponent<Animator>();
        gm._Effect_Exit_Open_State = Add("Transition", Canvas).AddComponent<Animator>();

        gm.Gm_Menu = Add("Menu", Canvas);
        Button("play", gm.Gm_Menu, "Play", "Play", gm.GoToReady);
        Button("levels", gm.Gm_Menu, "Levels", "Pick a level", gm.GoToInLevel);
        // The label carries the level count: with the 65 entries above it reads "Levels 1 to 65",
        // matching the range that Program accepts for "level N".
        gm.Gm_InLevel = Add("LevelList", Canvas, "Levels 1 to " + Levels.Length + ": type level N");
        // The word "menu" is registered again on the Win panel; Program clicks the first match
        // whose object is shown, so one word serves whichever panel is up.
        Button("menu", gm.Gm_InLevel, "Back", "Back to the menu", gm.GoToInMenu);

        GameObject game = gm.Gm_InGame = Add("InGame", Canvas);
        gm.Img = Add("Picture", game).AddComponent<Image>();
        gm._Animator_ShafeKelid_InStart = gm.Img.gameObject.AddComponent<Animator>();
        // Added directly rather than through Button, because Button would give the picture a Text
        // and Show would then print that text instead of the sprite name.
        Buttons.Add(("zoom", gm.Img.gameObject, gm.Full_Size_Img));
        gm.RowsManager = Add("Rows", game).transform;
        gm.Rows = Rows(gm.RowsManager, "Row");
        gm.RowsManager_Help = Add("HelpRows", game).transform;
        gm.Rows_Help = Rows(gm.RowsManager_Help, "HelpRow");
        GameObject keys = Add("Keys", game);
        gm._Animator_Btn_InGame = keys.AddComponent<Animator>();
        // Fourteen keys; the level loop pads every level's letters to exactly this length.
        gm.BtnsChar = new GameObject[14];
        for (int i = 0; i < gm.BtnsChar.Length; i++)
        {
            // Each key is named by its 1-based number and carries an empty Text on itself, which
            // Get_Btn.SendCharacter finds through GetComponentInChildren and Show prints as
            // number:letter.
            gm.BtnsChar[i] = Add((i + 1).ToString(), keys, "");
            gm.BtnsChar[i].AddComponent<Get_Btn>();
        }
        Button("hint1", game, "Hint1", "Show a letter: 60 coins", gm.Get_Help_1);
        gm.Help_2_Gm = Button("hint2", game, "Hint2", "Drop the extra keys: 60 coins", gm.Get_Help_2);
        // The 40-coin Text is a child of the Hint3 button, and that child is what
        // T_Show_Coin_Help3 holds.
        gm.T_Show_Coin_Help3 = Add("Cost", Button("hint3", game, "Hint3", "The clue", gm.Get_Help3), "40 coins");
        Button("hint4", game, "Hint4", "Uncover the second clue", gm.Get_Help4);
        GameObject clue4 = Add("Clue4", game);
        Text text4 = Add("Text", clue4, "").GetComponent<Text>();
        // Cover must come after Text, because Show drops whatever an earlier sibling produced when
        // it meets a shown Cover; while Cover is active, the second clue stays out of the output.
        gm.Help4_Open_Gm = Add("Cover", clue4, "60 coins");
        Button("buy", game, "Buy", "Skip the level", gm.BuyLevel);
        gm.Help3_Open_Gm = Add("Clue3", game);
        Text text3 = Add("Text", gm.Help3_Open_Gm, "").GetComponent<Text>();
        Button("close clue", gm.Help3_Open_Gm, "Close", "Close", gm.closeHelp3);
        gm.ImgFulSize_Gm = Add("FullPicture", game);
        Add("Image", gm.ImgFulSize_Gm).AddComponent<Image>();
        Buttons.Add(("unzoom", gm.ImgFulSize_Gm, gm.Small_Size_Img));
        gm.Panel_Fail = Add("Fail", game, "Wrong!");
        // Only Fail is hidden here; Win, Rate, Clue3 and FullPicture start active.
        gm.Panel_Fail.SetActive(false);
        gm.Win_Menu = Add("Win", game, "Right!");
        gm.Btn_NextLevel = Button("next", gm.Win_Menu, "Next", "Next level", gm.GoToNextLevelBtn);
        gm._Animator_Btn_NextLevel = gm.Btn_NextLevel.AddComponent<Animator>();
        gm.Text_ComeSoon = Add("ComingSoon", gm.Win_Menu, "More levels coming soon");
        gm.Text_ComeSoon.SetActive(false);
        gm.Btn_Go_Menu = Button("menu", gm.Win_Menu, "Menu", "Menu", gm.GoToInMenu);
        gm.Btn_Go_Menu.SetActive(false);
        gm.Panel_Rate = Add("Rate", game, "Do you like the game? Rate it");
        Button("close rate", gm.Panel_Rate, "Close", "Later", gm.Cansel_Rate);
        gm.EffectPos = Add("EffectPos", game).transform;
        gm.EffectPos_Win = Add("EffectPos_Win", game).transform;
        gm.EffectPos_Coin = Add("EffectPos_Coin", game).transform;
        gm.Cavas_Trasform2 = Add("Canvas2", Canvas);

        var menu = Add("Manage_Menu", Canvas).AddComponent<Manage_Menu>();
        menu._AudioSource = menu.gameObject.AddComponent<AudioSource>();
        menu._audioClip_Open = new AudioClip();
        menu._audioClip_Close = new AudioClip();
        menu.Gm_Pause = Add("Pause", Canvas, "Paused");
        menu.Gm_Show_Help_Player = Add("HowToPlay", Canvas, "Fill the slots from the keys");
        menu.Gm_Shop = Add("Shop", Canvas, "Not enough coins: buy more in the shop");
        menu.Gm_Pause.SetActive(false);
        menu.Gm_Show_Help_Player.SetActive(false);
        menu.Gm_Shop.SetActive(false);
        Add("GetNumberCoin", Canvas).AddComponent<GetNumberCoin>();

        // Template for the answer and help slots; its TextBtn.Id stays 0 here.
        GameObject slot = gm.Prefab_Btn = Add("Slot", prefabs);
        slot.AddComponent<Animator>();
        TextBtn textBtn = slot.AddComponent<TextBtn>();
        // Instantiate remaps the Img and _text fields to the copy's own children, so each slot
        // lights and fills only itself.
        textBtn.Img = Add("Img", slot);
        textBtn.Img.AddComponent<Image>();
        textBtn.Img.SetActive(false);
        // Empty text marks an empty slot: TextBtn.Btn_Click ignores it and Show prints it as "_".
        textBtn._text = Add("Text", slot, "").GetComponent<Text>();
        gm.EffectBoom = Add("EffectBoom", prefabs);
        gm.EffectWin = Add("EffectWin", prefabs);
        gm.EffectCoin = Add("EffectCoin", prefabs);
        gm.Help_NumberOwn_Gm = Add("Tutorial", prefabs, "Tap a key to put its letter in the first empty slot");

        gm.DB = new DataBase[Levels.Length];
        for (int i = 0; i < Levels.Length; i++)
        {
            string[] level = Levels[i].Split('|');
            // Spaces are removed, so "APPLE PIE" gives the eight letters "APPLEPIE"; repeated
            // letters each keep their own key.
            string letters = level[0].Replace(" ", "");
            for (int extra = i * 7; letters.Length < gm.BtnsChar.Length; extra++)
            {
                char c = (char)('A' + extra % 26);
                if (letters.IndexOf(c) < 0)
                {
                    letters += c;
                }
            }
            char[] btnChar = letters.ToCharArray();
            // Sorting puts the keys in alphabetical order; for SUN they are A to K, then N, S, U.
            System.Array.Sort(btnChar);
            var allBtn = new List<GameObject>();
            for (int k = 0; k < btnChar.Length; k++)
            {
                // AllBtn pairs key k with btnChar[k], so it names the right keys only while key k
                // shows the k-th sorted letter. For SUN these are keys 1 to 11.
                if (level[0].IndexOf(btnChar[k]) < 0)
                {
                    allBtn.Add(gm.BtnsChar[k]);
                }
            }
            // The answer is split on spaces into words, so "FISH AND CHIPS" gives three words of
            // 4, 3 and 5 letters. Every level shares the same two clue Text objects and only
            // changes their strings.
            gm.DB[i] = new DataBase
            {
                ImgLevel = new Sprite { name = "Picture " + (i + 1) },
                Answer = level[0].Split(' '),
                BtnChar = btnChar,
                AllBtn = allBtn.ToArray(),
                TextHelp = new Text[] { text3, text4 },
                stringText = new string[] { level[1], level[2] },
            };
        }
        return gm;
    }

    /// <summary>
    /// SetParent with false keeps the local position at zero. A text argument of null adds no Text,
    /// while "" adds an empty one.
    /// </summary>
    static GameObject Add(string name, GameObject parent, string text = null)
    {
        var gm = new GameObject(name);
        gm.transform.SetParent(parent.transform, false);
        if (text != null)
        {
            gm.AddComponent<Text>().text = text;
        }
        return gm;
    }

    /// <summary>
    /// The returned object must be activeInHierarchy for Program to click it, so hiding a panel
    /// also disables every command registered on it.
    /// </summary>
    static GameObject Button(string command, GameObject parent, string name, string label, System.Action click)
    {
        GameObject button = Add(name, parent, label);
        Buttons.Add((command, button, click));
        return button;
    }

    static Transform[] Rows(Transform manager, string name)
    {
        var rows = new Transform[3];
        for (int i = 0; i < rows.Length; i++)
        {
            rows[i] = Add(name + (i + 1), manager.gameObject).transform;
            // The rows stand 120 apart vertically, starting at 0.
            rows[i].localPosition = new Vector3(0, -120 * i, 0);
        }
        return rows;
    }
}
