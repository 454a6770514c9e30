/*
 * Runs a picture-and-word puzzle. It keeps the current level, switches the menu, level-list and
 * game panels by GameState, lays out one slot per answer letter, fills slots from letter buttons,
 * checks the result, and keeps a coin balance in PlayerPrefs under "Odlar". GetState(Ready) loads
 * DB[Level], resets the layout counters, builds the answer and help rows, then moves itself on to
 * InGame. Letter buttons call GetChar, which calls CheckAnswer once every slot is filled: a match
 * goes through WinGame to WinMenu and WinAnswer, and a mismatch runs FailAnswer, which empties the
 * slots. Every shown path into Ready first tears down the old slots, and the help and coin methods
 * change the saved balance at once while paired coroutines only animate the shown number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The states GetState switches on. Ready is passed through only briefly, because building the
/// level ends with GetState(InGame).
/// </summary>
[System.Serializable]
public enum GameState
{
    InMenu,
    InLevel,
    Ready,
    InGame,
    WinGame,
    
}

public class GameManager : MonoBehaviour
{
    
    /// <summary>
    /// Set to 10 by CoinManager only when this level's saved reward record is below 10. It is
    /// separate from the saved "Odlar" balance, and BuyLevel spends from this field.
    /// </summary>
    public int Coin ;
    /// <summary>
    /// PlayerPrefs key for this level's reward record, rebuilt every frame in Update. For example,
    /// Level 3 gives "Coin3", so the 10-coin reward is tracked per level.
    /// </summary>
    public string NamCoin;
   

    /// <summary>
    /// Shows the balance. The count coroutines overwrite its text step by step, while the
    /// PlayerPrefs value has already changed.
    /// </summary>
    public Text TxtShowOdlar;
  
    public GameState CurrentState;

    /// <summary>
    /// Index into DB, and it must stay below DB.Length because DB[Level] is read directly. The
    /// saved "Level" key holds the highest level reached, which can be above this field.
    /// </summary>
    public int Level;

    public DataBase[] DB;

    public Image Img;

    public GameObject ImgFulSize_Gm;

    public GameObject Win_Menu;

    public GameObject Prefab_Btn;

    public GameObject Gm_Menu;
    public GameObject Gm_InGame;
    public GameObject Gm_InLevel;


    /// <summary>
    /// Parents for the answer slots, one per row. RowsCounter picks the row, so there must be as
    /// many entries as the layout can need.
    /// </summary>
    public Transform[] Rows;
    public Transform RowsManager;
    public Transform[] Rows_Help;
    public Transform RowsManager_Help;
    
    

    /// <summary>
    /// Letters for the letter buttons from DB. Entry i goes to BtnsChar[i], so BtnsChar must be at
    /// least this long.
    /// </summary>
    public char[] BtnCharacter;
    /// <summary>
    /// One slot object per answer letter, counted across all words in order. Index i matches
    /// GetAnswer[i] and All_Answer[i].
    /// </summary>
    GameObject[] AllText;
    /// <summary>
    /// The same layout built again under Rows_Help. Help 1 writes revealed letters into these.
    /// </summary>
    GameObject[] AllText_Help;
    public GameObject Help_2_Gm;
    public GameObject Panel_Fail;
    /// <summary>
    /// Every word's letters joined in order. For example, Answer {"AB","CDE"} gives A,B,C,D,E, so
    /// one index addresses a letter across words.
    /// </summary>
    public char[] All_Answer;

    /// <summary>
    /// Per letter, true once Help 1 has revealed it, so the next Help 1 reveals the following
    /// letter.
    /// </summary>
    bool[] GetCharBool;
    /// <summary>
    /// GetChar sets every position whose answer letter equals a typed letter. CleanChar clears only
    /// the emptied slot's index.
    /// </summary>
    bool[] GetHelpBool;
    

    string[] Answer;
    /// <summary>
    /// Typed letter per slot. '\0' marks an empty slot, and GetChar fills the first one it finds.
    /// </summary>
    char[] GetAnswer;
    /// <summary>
    /// The letter button that filled each slot, so clearing the slot can show that button again.
    /// </summary>
    GameObject[] EnterBtns;



    public GameObject[] BtnsChar;
    /// <summary>
    /// Buttons from DB that Help 2 hides and the reset code shows again.
    /// </summary>
    GameObject[] _AllBtns;
    Text[] _TextHelp;
    string[] _stringText;

    /// <summary>
    /// Running x offset of the next slot in the current row. It grows negative: 105 per letter plus
    /// 15 after each word.
    /// </summary>
    int Move;
    /// <summary>
    /// Count of filled slots. CheckAnswer runs when it reaches GetAnswer.Length.
    /// </summary>
    public int NumCheck;
    /// <summary>
    /// counter is the next slot index across all words. NumChar is the total letter count of the
    /// level.
    /// </summary>
    int counter, NumChar;

    /// <summary>
    /// Row being filled. After layout it equals the number of rows used minus one, which picks the
    /// raise for the whole block.
    /// </summary>
    int RowsCounter;

    int RowsCounter_Help;

    int counter_Help;

    int Move_Help;

    /// <summary>
    /// Scene positions of the two row blocks, stored in Start and restored in Ready before the
    /// block is raised again.
    /// </summary>
    Vector3 RowsManager_Pos;
    Vector3 RowsManager_Help_Pos;
    
    /// <summary>
    /// Letter most recently revealed by Help 1.
    /// </summary>
    char Get;

    public GameObject EffectBoom;
    public Transform EffectPos;

    public GameObject EffectWin;
    public Transform EffectPos_Win;

    public GameObject EffectCoin;
    public Transform EffectPos_Coin;
    public Animator _Effect_Exit_Open_State;

    Manage_Menu _Manage_Menu;


    // Sounds
    [SerializeField]
    public AudioSource _AudioSource;

    /// <summary>
    /// Clips played through _AudioSource for fail, win, Help 1, Help 2 and coin changes.
    /// </summary>
    public AudioClip _audioClip_Falil,_audioClip_Win,_audioClip_Help1,_audioClip_Help2_Bom,_Coin_Minez;


    //Reward Help 3
    public string HelpSave;
    public GameObject Help3_Open_Gm;

    /// <summary>
    /// Price tag for Help 3. Update shows it while this level's Help 3 key is 0.
    /// </summary>
    public GameObject T_Show_Coin_Help3;

    //Reward Help 4

    public string Help4Save;
    /// <summary>
    /// Help 4 offer. Update shows it while this level's Help 4 key is 0 and hides it once the key
    /// is 1.
    /// </summary>
    public GameObject Help4_Open_Gm;

    //Instance Help_NumberOwn_Gm

    public GameObject Cavas_Trasform2;

    /// <summary>
    /// Hint prefab spawned under Cavas_Trasform2 in InGame on level 0 while the saved
    /// "Help_NumberOwn" value is 0.
    /// </summary>
    public GameObject Help_NumberOwn_Gm;

    //Animator
    public Animator _Animator_ShafeKelid_InStart;

    public Animator _Animator_Btn_InGame;

    public Animator _Animator_Btn_NextLevel;

    GetNumberCoin _GetNumberCoin;

    /// <summary>
    /// Rate panel shown at saved level 4, plus the end-of-levels objects set in WinGame.
    /// </summary>
    public GameObject Panel_Rate,Text_ComeSoon,Btn_Go_Menu,Btn_NextLevel;

    /// <summary>
    /// Caches scene objects, stores the row blocks' start positions before any layout moves them,
    /// loads the saved level and opens the menu.
    /// </summary>
    private void Start()
    {
        _GetNumberCoin = FindObjectOfType<GetNumberCoin>();

        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        


        _Manage_Menu = FindObjectOfType<Manage_Menu>();
        // Captured here, before any Ready raises the blocks, so Ready can return them to these
        // positions.
        RowsManager_Pos = RowsManager.localPosition;
        RowsManager_Help_Pos = RowsManager_Help.localPosition;
        // A missing key reads as 0, so a new player starts at level 0.
        Level = PlayerPrefs.GetInt("Level");
        // InMenu calls RefreshLevel while the slot arrays are still null, which its null checks
        // allow.
        GetState(GameState.InMenu);

        // Shows the saved balance once at start. Later changes update the label through the coin
        // methods.
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = (PlayerPrefs.GetInt("Odlar")).ToString();
        }


    }

    /// <summary>
    /// Rebuilds the per-level keys each frame so they follow any change to Level, then matches the
    /// Help 3 tag and Help 4 offer to the saved flags. A saved value other than 0 or 1 leaves their
    /// visibility as it was.
    /// </summary>
    private void Update()
    {
       
        NamCoin = ("Coin") + Level;
        HelpSave = ("Help") + Level;
        Help4Save = ("Help4") + Level;

        if (PlayerPrefs.GetInt(HelpSave) == 0)
        {
            T_Show_Coin_Help3.SetActive(true);
        }
         if (PlayerPrefs.GetInt(HelpSave) == 1)
        {
            T_Show_Coin_Help3.SetActive(false);
        }
        if (PlayerPrefs.GetInt(Help4Save) == 0)
        {
            Help4_Open_Gm.SetActive(true);
        }
        if (PlayerPrefs.GetInt(Help4Save) == 1)
        {
            Help4_Open_Gm.SetActive(false);
        }


    }

    /// <summary>
    /// Stores the state and runs its entry work. Ready builds the level and then calls
    /// GetState(InGame) itself, so after it returns CurrentState is InGame.
    /// </summary>
    public void GetState(GameState Get)
    {
        CurrentState = Get;
        switch (CurrentState)
        {
          

            case GameState.InMenu:

                // Destroys the previous level's slots and shows its buttons again before the menu
                // panel appears.
                RefreshLevel();
                Gm_Menu.SetActive(true);
                Gm_InLevel.SetActive(false);
                Gm_InGame.SetActive(false);

                break;
            case GameState.InLevel:
                RefreshLevel();
                    
                Gm_InLevel.SetActive(true);
                Gm_Menu.SetActive(false);
                Gm_InGame.SetActive(false);
                break;
            case GameState.Ready:
                
                // Closes the pause, hint, Help 3 and full-size image overlays so none stays open
                // over the new level.
                _Manage_Menu.Gm_Pause.SetActive(false);
                _Manage_Menu.Gm_Show_Help_Player.SetActive(false);
                Help3_Open_Gm.SetActive(false);
                ImgFulSize_Gm.SetActive(false);
                Gm_Menu.SetActive(false);
                Gm_InLevel.SetActive(false);
                Gm_InGame.SetActive(true);
                
               
                // Ready reuses these counters from the previous level. They must be zero before
                // the layout runs, or the slots start at leftover offsets and indices. The row
                // blocks go back to where the scene placed them, so a raise is never added twice.
                RowsManager.localPosition = RowsManager_Pos;
                RowsManager_Help.localPosition = RowsManager_Help_Pos;
                Move = 0;
                NumCheck = 0;
                counter = 0;
                NumChar = 0;
                RowsCounter = 0;



                Move_Help = 0;
                counter_Help = 0;
                RowsCounter_Help = 0;
                // Must run before the next calls, because SetDataForBtn, SetStringInText and the
                // layout all read the arrays it loads.
                GetDataFromDataBase();


                SetDataForBtn();

                SetStringInText();


                // Starts the intro animations. InGame later switches both animators to "Null".
                _Animator_ShafeKelid_InStart.Play("Start_In_Game");

                _Animator_Btn_InGame.Play("Anim_All_Btn_InGame");


                // Totals the letters of all words. For example, {"AB","CDE"} gives NumChar 5.
                for (int i = 0; i < Answer.Length; i++)
                {
                    NumChar += Answer[i].Length;
                }


                // Running index into All_Answer while the words are joined.
                int Counter = 0;

                All_Answer = new char[NumChar];

                for (int i2 = 0; i2 < Answer.Length; i2++)
                {
                    for (int ix = 0; ix < Answer[i2].Length; ix++)
                    {
                        All_Answer[Counter] = Answer[i2][ix];
                        Counter++;
                    }
                }





                // Fresh arrays for each level, so every slot starts as '\0' and every flag as
                // false.
                GetAnswer = new char[NumChar];

                AllText = new GameObject[NumChar];
                EnterBtns = new GameObject[NumChar];
                AllText_Help = new GameObject[NumChar];
                GetCharBool = new bool[NumChar];
                GetHelpBool = new bool[NumChar];

                

                // Row budget. A word fits when letters*105 <= 685+Move. For example, a 4-letter
                // first word needs 420 <= 685 and leaves Move at -435; a 3-letter word next needs
                // 315 <= 250, so it starts a new row.
                int Width = 685;

                for (int i = 0; i < Answer.Length; i++)
                {

                    if ((Answer[i].Length * 105) <= (Width + Move))
                    {
                        CreateGameObj(i);



                    }
                    else
                    {
                        // Moves the finished row left by half its unused width, using integer
                        // division. With Move -435 that is (685-435)/2 = 125.
                        Rows[RowsCounter].localPosition = new Vector3((Rows[RowsCounter].localPosition.x - ((Width + Move) / 2)), Rows[RowsCounter].localPosition.y, Rows[RowsCounter].localPosition.z);
                        RowsCounter++;
                        Move = 0;
                        CreateGameObj(i);

                    }

                }

                // The loop only shifts rows it leaves, so the last row is shifted here.
                Rows[RowsCounter].localPosition = new Vector3((Rows[RowsCounter].localPosition.x - ((Width + Move) / 2)), Rows[RowsCounter].localPosition.y, Rows[RowsCounter].localPosition.z);



                // The whole block is raised from its start position when the words spill onto a
                // second or third row: +20 for two rows and +50 for three. A single row keeps the
                // start position, and nothing handles a fourth row.
                if (RowsCounter == 1)
                {
                    RowsManager.localPosition = new Vector3((RowsManager.localPosition.x), (RowsManager.localPosition.y + 20), (RowsManager.localPosition.z));
                }
                else if (RowsCounter == 2)
                {
                    RowsManager.localPosition = new Vector3((RowsManager.localPosition.x), (RowsManager.localPosition.y + 50), (RowsManager.localPosition.z));
                }


                // The help rows use the same widths and word breaks, so their slots line up one to
                // one with AllText.
                int Width_help = 685;

                for (int i = 0; i < Answer.Length; i++)
                {

                    if ((Answer[i].Length * 105) <= (Width_help + Move_Help))
                    {
                        ShowHelp(i);



                    }
                    else
                    {
                        Rows_Help[RowsCounter_Help].localPosition = new Vector3((Rows_Help[RowsCounter_Help].localPosition.x - ((Width_help + Move_Help) / 2)),
                            Rows_Help[RowsCounter_Help].localPosition.y, Rows_Help[RowsCounter_Help].localPosition.z);
                        RowsCounter_Help++;
                        Move_Help = 0;
                        ShowHelp(i);

                    }

                }

                Rows_Help[RowsCounter_Help].localPosition = new Vector3((Rows_Help[RowsCounter_Help].localPosition.x - ((Width_help + Move_Help) / 2)),
                    Rows_Help[RowsCounter_Help].localPosition.y, Rows_Help[RowsCounter_Help].localPosition.z);

                
                // Same raise as the answer block: +20 for two rows, +50 for three.
                if (RowsCounter_Help == 1)
                {
                    RowsManager_Help.localPosition = new Vector3((RowsManager_Help.localPosition.x), (RowsManager_Help.localPosition.y + 20), (RowsManager_Help.localPosition.z));
                }
                else if (RowsCounter_Help == 2)
                {
                    RowsManager_Help.localPosition = new Vector3((RowsManager_Help.localPosition.x), (RowsManager_Help.localPosition.y + 50), (RowsManager_Help.localPosition.z));
                }



                // The level is built, so play begins.
                GetState(GameState.InGame);



                break;
            case GameState.InGame:

                // Reads the saved "Level" key rather than the Level field, so the hint appears
                // only while saved progress is level 0.
                if (PlayerPrefs.GetInt("Level") == 0)
                {
                    if (PlayerPrefs.GetInt("Help_NumberOwn") == 0)
                    {
                        GameObject Help_NumberOwn = Instantiate(Help_NumberOwn_Gm, transform.position, Quaternion.identity);
                        Help_NumberOwn.transform.SetParent(Cavas_Trasform2.transform, false);
                        print("InGame");
                        
                    }
                }
                // Puts the intro and next-level animators into their "Null" state so they do not
                // replay during play.
                _Animator_ShafeKelid_InStart.Play("Null");
                _Animator_Btn_InGame.Play("Null");

                _Animator_Btn_NextLevel.Play("Null");

                Win_Menu.SetActive(false);

                // Uses saved progress, so replaying an earlier level while the saved value is 4
                // also shows the rate panel.
                if (PlayerPrefs.GetInt("Level") == 4)
                {
                    Panel_Rate.SetActive(true);
                }
                else
                {
                    Panel_Rate.SetActive(false);
                }

               


                break;
            case GameState.WinGame:

                // At saved level 64 or above, the next-level button is swapped for the menu button
                // and the message object.
                if (PlayerPrefs.GetInt("Level")>=64)
                {
                    Btn_NextLevel.SetActive(false);
                    Text_ComeSoon.SetActive(true);
                    Btn_Go_Menu.SetActive(true);

                }


                WinMenu();








                break;
            
        }
    }


   public void Cansel_Rate()
    {
        Panel_Rate.SetActive(false);
    }

    /// <summary>
    /// Adds one slot per letter of word Get_i to the current row, with ids running on from earlier
    /// words. For example, "CAT" from Move 0 places slots at x 0, -105 and -210, and Move ends at
    /// -330 after the 15 gap. It relies on counter, Move and RowsCounter having been reset in
    /// Ready.
    /// </summary>
    public void CreateGameObj(int Get_i)
    {
        for (int i = 0; i < Answer[Get_i].Length; i++)
        {
            GameObject gm = Instantiate(Prefab_Btn, transform.position, Quaternion.identity);
            // Passing false keeps the prefab's local values, so the x offset below is measured
            // inside the row.
            gm.transform.SetParent(Rows[RowsCounter], false);
            AllText[counter] = gm;
            // The id equals the slot's index in AllText and GetAnswer.
            gm.GetComponent<TextBtn>().Id = counter;
            gm.transform.localPosition = new Vector3(gm.transform.localPosition.x + Move, 0, 0);
            Move -= 105;
            counter++;


        }

        Move -= 15;
    }

    /// <summary>
    /// Builds the help copy of word Get_i with its own counters, so it never shares indices with
    /// the answer rows.
    /// </summary>
    public void ShowHelp(int Get_i)
    {

        for (int i = 0; i < Answer[Get_i].Length; i++)
        {
            GameObject gm = Instantiate(Prefab_Btn, transform.position, Quaternion.identity);
            gm.transform.SetParent(Rows_Help[RowsCounter_Help], false);
            AllText_Help[counter_Help] = gm;
            gm.GetComponent<TextBtn>().Id = counter_Help;
            gm.transform.localPosition = new Vector3(gm.transform.localPosition.x + Move_Help, 0, 0);
            Move_Help -= 105;
            counter_Help++;


        }

        Move_Help -= 15;


    }

    /// <summary>
    /// Puts the letter from button gm into the first empty slot and hides that button. Because
    /// CleanChar can empty slots in any order, the earliest gap is filled first: with slots 0 to 2
    /// full and 1 cleared, the next letter goes to 1.
    /// </summary>
    public void GetChar(char Get, GameObject gm)
    {
        // When all slots are already full, nothing is placed and the answer is not checked again,
        // so a key pressed while the fail or win animation runs does nothing.
        if (NumCheck < GetAnswer.Length)
        {
            for (int i = 0; i < GetAnswer.Length; i++)
            {
                if (GetAnswer[i] == '\0')
                {
                    GetAnswer[i] = Get;
                    AllText[i].GetComponent<TextBtn>().GetChar(Get);
                    AllText[i].GetComponent<Animator>().Play("Btn_Text_Img_Anim");
                    EnterBtns[i] = gm;
                    gm.SetActive(false);
                    break;
                }
            }
            NumCheck++;

        }
        else
        {
            return;
        }

        // Marks every answer position holding this letter, not only the slot just filled. For
        // example, 'A' in "ABA" marks 0 and 2.
        for (int i = 0; i < All_Answer.Length; i++)
        {
            if (Get == All_Answer[i])
            {
                GetHelpBool[i] = true;
            }
        }



        // Only a full set of slots is checked, so a partial answer never counts as a fail.
        if (NumCheck >= GetAnswer.Length)
        {
            CheckAnswer();
        }


    }

    /// <summary>
    /// This empties one slot and shows its button again. NumCheck is decremented only when the slot
    /// held a typed letter, so emptying an already empty slot leaves the count as it is.
    /// </summary>
    public void CleanChar(int GetId)
    {
        GetAnswer[GetId] = '\0';
        if (EnterBtns[GetId] != null)
        {
            EnterBtns[GetId].SetActive(true);
            NumCheck--;
        }

        EnterBtns[GetId] = null;

        // Resets the flag at this slot's index only.
        GetHelpBool[GetId] = false;


    }

    /// <summary>
    /// Compares the typed letters with the words letter by letter, walking the words with one
    /// running slot index. Any mismatch fails the answer. The comparison is exact, so letter case
    /// must match DB. A win goes to WinGame and a fail starts FailAnswer.
    /// </summary>
    public void CheckAnswer()
    {
        print("Check");
        bool Fail = false;
        int Counter = 0;

        for (int i = 0; i < Answer.Length; i++)
        {
            for (int ii = 0; ii < Answer[i].Length; ii++)
            {
                // Scanning goes on after a mismatch, but the result only depends on whether any
                // letter differed.
                if (GetAnswer[Counter] != Answer[i][ii])
                {
                    Fail = true;

                }


                Counter++;
            }
        }




        if (!Fail)
        {
            GetState(GameState.WinGame);

        }
        else
        {
            StartCoroutine(FailAnswer());
        }
    }

    /// <summary>
    /// Gives button i the letter BtnCharacter[i]. Any buttons beyond that array keep the letters
    /// they had.
    /// </summary>
    public void SetDataForBtn()
    {
        for (int i = 0; i < BtnCharacter.Length; i++)
        {
            BtnsChar[i].GetComponent<Get_Btn>().SendCharacter(BtnCharacter[i]);
        }
    }

    /// <summary>
    /// Loads the current level's picture, words, button letters, Help 2 buttons and help texts from
    /// DB[Level].
    /// </summary>
    public void GetDataFromDataBase()
    {
        Img.sprite = DB[Level].ImgLevel;
        Answer = DB[Level].Answer;
        BtnCharacter = DB[Level].BtnChar;
        _AllBtns = DB[Level].AllBtn;
        _TextHelp = DB[Level].TextHelp;
        _stringText = DB[Level].stringText;
    }

    /// <summary>
    /// Fills only the first two help texts, so both arrays need at least two entries.
    /// </summary>
    public void  SetStringInText()
    {
        _TextHelp[0].text = (string.Empty) +_stringText[0];
        _TextHelp[1].text = (string.Empty) + _stringText[1];
    }

    /// <summary>
    /// Opens the enlarged picture with the current level's sprite and plays the open sound.
    /// </summary>
    public void Full_Size_Img()
    {
        ImgFulSize_Gm.SetActive(true);
        
        ImgFulSize_Gm.GetComponentInChildren<Image>().sprite = DB[Level].ImgLevel;
        _Manage_Menu.PlayOpenAudio();
    }

    public void Small_Size_Img()
    {
        ImgFulSize_Gm.SetActive(false);
        _Manage_Menu.PlayCloseAudio();
    }
    /// <summary>
    /// Pays 10 into the saved balance only while this level's reward record is below 10. WinAnswer
    /// then saves 10 as the record, so a level pays once. For example, on a first win "Coin3" goes
    /// from 0 to 10, and later wins pay nothing.
    /// </summary>
    void CoinManager()
    {
        //Check Coin ====  Save and Load Level

        if (PlayerPrefs.GetInt(NamCoin) < 10)
        {
            Coin = 10;
            PlusCoinLevels(Coin);
        }

    }

    /// <summary>
    /// Spawns the win and coin effects under their anchors, then runs the timed win sequence.
    /// </summary>
    public void WinMenu()
    {

        
        GameObject Effect_Win = Instantiate(EffectWin, EffectPos_Win.transform.position, Quaternion.identity);
        Effect_Win.transform.SetParent(EffectPos_Win.transform, false);

        GameObject Effect_Coin = Instantiate(EffectCoin, EffectPos_Coin.transform.position, Quaternion.identity);
        Effect_Coin.transform.SetParent(EffectPos_Coin.transform, false);

        StartCoroutine(WinAnswer());




    }

    /// <summary>
    /// Moves to the next level and raises saved progress only if it goes higher. For example, with
    /// saved 5 while replaying level 2, Level becomes 3 and the saved value stays 5. It then does
    /// the same teardown as RefreshLevel before Ready rebuilds.
    /// </summary>
    public void GoToNextLevelBtn()
    {
        Level++;
        if (Level > PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("Level", Level);
        }

        for (int i = 0; i < AllText.Length; i++)
        {
            if (AllText[i] != null)
            {
                Destroy(AllText[i]);
            }
        }
        for (int i = 0; i < AllText_Help.Length; i++)
        {
            if (AllText_Help[i] != null)
            {
                Destroy(AllText_Help[i]);
            }
        }
        for (int i = 0; i < EnterBtns.Length; i++)
        {
            if (EnterBtns[i] != null)
            {
                EnterBtns[i].SetActive(true);
            }
        }

        for (int i = 0; i < _AllBtns.Length; i++)
        {
            if (_AllBtns[i] != null)
            {
                _AllBtns[i].SetActive(true);
            }
        }

        // Resets each row's x to 0 so the centering shift Ready applies does not add onto the last
        // level's shift.
        for (int i = 0; i < Rows.Length; i++)
        {
            Rows[i].localPosition = new Vector3(0, Rows[i].localPosition.y, Rows[i].localPosition.z);
        }
        for (int i = 0; i < Rows_Help.Length; i++)
        {
            Rows_Help[i].localPosition = new Vector3(0, Rows_Help[i].localPosition.y, Rows_Help[i].localPosition.z);
        }
        for (int i = 0; i < GetHelpBool.Length; i++)
        {
            GetHelpBool[i] = false;
        }

        Help_2_Gm.SetActive(true);
        Win_Menu.SetActive(false);
        GetState(GameState.Ready);


    }

    /// <summary>
    /// Costs 100 from the Coin field, not from the saved balance, and skips to the next level. With
    /// less, it only logs.
    /// </summary>
    public void BuyLevel()
    {
        if (Coin >= 100)
        {
            Coin -= 100;
            GoToNextLevelBtn();


        }
        else
        {
            print("You not Have Gold ===> Go To Shop");
        }





    }


    /// <summary>
    /// Jumps straight to level NumberLevel, clearing the current slots first, and builds it without
    /// the transition animation.
    /// </summary>
    public void EnableLevel(int NumberLevel)
    {
        Level = NumberLevel;
        RefreshLevel();
        GetState(GameState.Ready);


    }

    /// <summary>
    /// Reveals the first letter Help 1 has not revealed yet in the help rows, for 60 coins. With
    /// fewer coins it opens the shop. The sound plays before the balance check, so it plays either
    /// way.
    /// </summary>
    public void Get_Help_1()
    {
        _AudioSource.PlayOneShot(_audioClip_Help1);

        if (PlayerPrefs.GetInt("Odlar") >= 60)
        {



            // For example, flags {true,true,false,...} reveal All_Answer[2]. When all are true the
            // loop finds none, so nothing is charged.
            for (int i = 0; i < GetCharBool.Length; i++)
            {
                if (GetCharBool[i] == false)
                {
                    // The countdown starts before the charge, so it begins from the old balance.
                    // With 100 it shows 99 down to 40, ending on the saved 40 that MinezCoinHelp1
                    // wrote.
                    StartCoroutine(MinezFakeCoin());


                    Get = All_Answer[i];

                    AllText_Help[i].GetComponent<TextBtn>().GetChar_Help1(Get);

                    MinezCoinHelp1(60);







                    GetCharBool[i] = true;
                    break;
                }

            }
        }
        else
        {
            FindObjectOfType<Manage_Menu>().Shop_Manger();
        }



    }

    /// <summary>
    /// For 60 coins, hides all of this level's Help 2 buttons and hides the Help 2 button itself.
    /// RefreshLevel and GoToNextLevelBtn show that button again. Without 60 coins it opens the
    /// shop.
    /// </summary>
    public void Get_Help_2()
    {
        if (PlayerPrefs.GetInt("Odlar") >= 60)
        {
            StartCoroutine(MinezFakeCoin());
            _AudioSource.PlayOneShot(_audioClip_Help2_Bom);

            // The explosion effect appears only while the Help 2 button is still visible.
            if (Help_2_Gm.activeSelf == true)
            {
                Instantiate(EffectBoom, EffectPos.transform.position, Quaternion.identity);


               
            }
            // The bound uses DB[Level].AllBtn, which is the same array _AllBtns was loaded from
            // for this level.
            for (int i = 0; i < DB[Level].AllBtn.Length; i++)
            {
                if (_AllBtns[i] != null)
                {
                    _AllBtns[i].SetActive(false);
                }
            }

            MinezCoinHelp2(60);

            Help_2_Gm.SetActive(false);
        }
        else
        {
            FindObjectOfType<Manage_Menu>().Shop_Manger();

        }
    }

    /// <summary>
    /// Help 3 is paid once per level: with this level's key below 1 and at least 40 coins, it
    /// charges 40, saves the key as 1 and opens the panel. After that it only reopens the panel at
    /// no cost.
    /// </summary>
    public void Get_Help3()
    {

        if (PlayerPrefs.GetInt(HelpSave) <1 )
        {
            if (PlayerPrefs.GetInt("Odlar") >= 40)
            {
                StartCoroutine(MinezHelp3Coin());
                if (Help3_Open_Gm != null)
                {
                    Help3_Open_Gm.SetActive(true);
                }
                // The charge follows the countdown start so the display counts from the old
                // balance.
                MinezCoinHelp3(40);
                PlayerPrefs.SetInt(HelpSave, 1);
                T_Show_Coin_Help3.SetActive(false);
                _Manage_Menu.PlayOpenAudio();
            }
            else
            {
                FindObjectOfType<Manage_Menu>().Shop_Manger();

            }

        }
        else
        
        {
            if (Help3_Open_Gm.activeSelf != true)
            {
                Help3_Open_Gm.SetActive(true);
            }
            _Manage_Menu.PlayOpenAudio();




        }

        





    }

    /// <summary>
    /// Hides the Help 3 panel and plays the close sound.
    /// </summary>
    public void closeHelp3()
    {
        if (Help3_Open_Gm != null)
        {
            Help3_Open_Gm.SetActive(false);
        }
        _Manage_Menu.PlayCloseAudio();

    }

    /// <summary>
    /// Help 4 is paid once per level: with this level's key below 1 and at least 60 coins, it
    /// charges 60, saves the key as 1 and hides the offer. Once paid, it only makes sure the offer
    /// is hidden.
    /// </summary>
    public void Get_Help4()
    {

        if (PlayerPrefs.GetInt(Help4Save) < 1)
        {
            if (PlayerPrefs.GetInt("Odlar") >= 60)
            {
                StartCoroutine(MinezFakeCoin());
                if (Help4_Open_Gm != null)
                {
                    Help4_Open_Gm.SetActive(false);
                }
                MinezCoinHelp4(60);
                PlayerPrefs.SetInt(Help4Save, 1);


            }
            else
            {
                FindObjectOfType<Manage_Menu>().Shop_Manger();

            }

        }
        else

        {
            if (Help4_Open_Gm.activeSelf == true)
            {
                Help4_Open_Gm.SetActive(false);
            }






        }



    }

    /// <summary>
    /// Turns each slot green 0.1 s apart, so 5 letters take 0.5 s, then opens the win menu, pays
    /// the level reward and plays the next-level button animation.
    /// </summary>
    public IEnumerator WinAnswer()
    {
        _AudioSource.PlayOneShot(_audioClip_Win);
        for (int i = 0; i < AllText.Length; i++)
        {
            AllText[i].GetComponentInChildren<TextBtn>().Img.GetComponentInChildren<Image>().color = Color.green;

            yield return new WaitForSeconds(0.1f);
        }
        Win_Menu.SetActive(true);

        
       


        // Started before CoinManager, so its first step still sees the old reward record and
        // counts up. Run after it, it would see the record already at 10 and skip the count.
        StartCoroutine(PlusFakeCoin());


        CoinManager();

        // After a first-win payout Coin is 10, which beats the old record, so 10 is saved and
        // later wins skip the reward.
        if (Coin > PlayerPrefs.GetInt(NamCoin))
        {
            PlayerPrefs.SetInt(NamCoin, Coin);
        }


        _Animator_Btn_NextLevel.Play("Btn_Next");


        print("S");
    }

    /// <summary>
    /// Display only: counts the label up 10 steps, 0.1 s apart, from the balance read at start, and
    /// only while this level's reward record is below 10. The label turns black and the coin sound
    /// plays either way.
    /// </summary>
    public IEnumerator PlusFakeCoin()
    {
        print("sf");
        int counter = PlayerPrefs.GetInt("Odlar");
        

        if (PlayerPrefs.GetInt(NamCoin) < 10)
        {
            for (int i = 0; i < 10; i++)
            {
                counter++;
                TxtShowOdlar.text = (string.Empty) + counter;
                TxtShowOdlar.color = Color.grey;
                TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

                yield return new WaitForSeconds(0.1f);
            }
        }
            TxtShowOdlar.color = Color.black;
        _AudioSource.PlayOneShot(_Coin_Minez);
    }
    /// <summary>
    /// Display only: counts the label up 30 from the current balance. It must start before the
    /// balance is raised, or it counts past the saved value.
    /// </summary>
    public IEnumerator PlusCoinByReward()
    {
        int number = PlayerPrefs.GetInt("Odlar");


        for (int i = 0; i < 30; i++)
        {
            number++;
            TxtShowOdlar.text = (string.Empty) + number;
            TxtShowOdlar.color = Color.grey;
            TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

            // A wait this short resumes on a later frame, so this is about one step per frame.
            yield return new WaitForSeconds(0.001f);




        }
        TxtShowOdlar.color = Color.black;
        _AudioSource.PlayOneShot(_Coin_Minez);

    }

    //==============================================MinezCoin=========================
    public IEnumerator MinezFakeCoin()
    {
        var counterMinez = PlayerPrefs.GetInt("Odlar");
        if (PlayerPrefs.GetInt("Odlar") >= 60)
        {
            for (int i = 0; i < 60; i++)
            {
                counterMinez--;
                TxtShowOdlar.text = (string.Empty) + counterMinez;
                TxtShowOdlar.color = Color.red;
                TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

                yield return new WaitForSeconds(0.001f);




            }


        }
        _AudioSource.PlayOneShot(_Coin_Minez);
        TxtShowOdlar.color = Color.black;



    }

    /// <summary>
    /// Same countdown as MinezFakeCoin, but 40 steps with a 40 threshold, matching the Help 3
    /// price.
    /// </summary>
    public IEnumerator MinezHelp3Coin()
    {
        var counterMinez = PlayerPrefs.GetInt("Odlar");
        if (PlayerPrefs.GetInt("Odlar") >= 40)
        {
            for (int i = 0; i < 40; i++)
            {
                counterMinez--;
                TxtShowOdlar.text = (string.Empty) + counterMinez;
                TxtShowOdlar.color = Color.red;
                TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

                yield return new WaitForSeconds(0.001f);




            }


        }
        _AudioSource.PlayOneShot(_Coin_Minez);
        TxtShowOdlar.color = Color.black;



    }



    /// <summary>
    /// Shakes each slot red 0.1 s apart, waits 0.2 s, then empties them all. For example, 5 letters
    /// take 0.7 s. NumCheck stays full until the clearing, which blocks typing during the
    /// animation.
    /// </summary>
    public IEnumerator FailAnswer()
    {
        _AudioSource.PlayOneShot(_audioClip_Falil);

        for (int i = 0; i < AllText.Length; i++)
        {
            AllText[i].GetComponent<Animator>().Play("Fail_Btn_Anim");
            AllText[i].GetComponentInChildren<TextBtn>().Img.GetComponentInChildren<Image>().color = Color.red;
            AllText[i].GetComponent<TextBtn>()._text.color = Color.white;
            Panel_Fail.SetActive(true);
            yield return new WaitForSeconds(0.1f);
        }
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < AllText.Length; i++)
        {
            Panel_Fail.SetActive(false);
            // Clears the shown letter and hides its image directly on the slot. CleanChar then
            // resets the slot's data.
            AllText[i].GetComponent<TextBtn>()._text.text = "";
            AllText[i].GetComponent<TextBtn>().Img.SetActive(false);
            // Clearing every slot brings NumCheck back to 0, even when the player emptied one
            // while they flashed, and shows all the used buttons again.
            CleanChar(i);
            // Returns the image to white so the slot does not stay red after the fail.
            AllText[i].GetComponentInChildren<TextBtn>().Img.GetComponentInChildren<Image>().color = Color.white;
        }
    }


    /// <summary>
    /// Clears the level at once, then plays the transition and opens the menu.
    /// </summary>
    public void GoToInMenu()
    {
        RefreshLevel();
        StartCoroutine(Out_Menu());
    }


    /// <summary>
    /// Clears the level and closes overlays before the transition, then Ready rebuilds the current
    /// level.
    /// </summary>
    public void GoToReady()
    {
       
        RefreshLevel();
        _Manage_Menu.Gm_Pause.SetActive(false);
        Help3_Open_Gm.SetActive(false);
        ImgFulSize_Gm.SetActive(false);
        
        StartCoroutine(In_Ready());
    }
    public void GoToInLevel()
    {
        RefreshLevel();

        StartCoroutine(In_Level());
    }

    /// <summary>
    /// Destroys both slot sets, shows used and Help 2 buttons again, and resets the row x offsets
    /// and the Help 2 button. Null checks cover the first call from Start, before any level has
    /// built these arrays. Counters and GetAnswer are reset later, by Ready.
    /// </summary>
    void RefreshLevel()
    {
        if (AllText != null)
        {
            for (int i = 0; i < AllText.Length; i++)
            {
                if (AllText[i] != null)
                {
                    Destroy(AllText[i]);
                }
            }

        }

        if (AllText_Help != null)
        {
            for (int i = 0; i < AllText_Help.Length; i++)
            {
                if (AllText_Help[i] != null)
                {
                    Destroy(AllText_Help[i]);
                }
            }

        }

        if (EnterBtns != null)
        {
            for (int i = 0; i < EnterBtns.Length; i++)
            {
                if (EnterBtns[i] != null)
                {
                    EnterBtns[i].SetActive(true);
                }
            }

        }

        if (_AllBtns != null)
        {
            for (int i = 0; i < _AllBtns.Length; i++)
            {
                if (_AllBtns[i] != null)
                {
                    _AllBtns[i].SetActive(true);
                }
            }

        }

        // Rows and Rows_Help are not null-checked, so both arrays must be assigned.
        for (int i = 0; i < Rows.Length; i++)
        {
            Rows[i].localPosition = new Vector3(0, Rows[i].localPosition.y, Rows[i].localPosition.z);
        }
        for (int i = 0; i < Rows_Help.Length; i++)
        {
            Rows_Help[i].localPosition = new Vector3(0, Rows_Help[i].localPosition.y, Rows_Help[i].localPosition.z);
        }


        if (GetHelpBool != null)
        {
            for (int i = 0; i < GetHelpBool.Length; i++)
            {
                GetHelpBool[i] = false;
            }
        }



        Help_2_Gm.SetActive(true);
        Win_Menu.SetActive(false);

    }
    /// <summary>
    /// Plays "IN_Menu", waits 1.2 s, switches to "IN_Out_Menu" and only then changes state, so the
    /// panel swap happens between the two animations.
    /// </summary>
    public IEnumerator In_Ready()
    {
        _Effect_Exit_Open_State.Play("IN_Menu");

        yield return new WaitForSeconds(1.2f);

        _Effect_Exit_Open_State.Play("IN_Out_Menu");

        GetState(GameState.Ready);
    }

    /// <summary>
    /// Same timing as In_Ready, ending in the menu.
    /// </summary>
    public IEnumerator Out_Menu()
    {
        _Effect_Exit_Open_State.Play("IN_Menu");

        yield return new WaitForSeconds(1.2f);

        _Effect_Exit_Open_State.Play("IN_Out_Menu");

        GetState(GameState.InMenu);
    }

    /// <summary>
    /// Same timing as In_Ready, ending in the level list.
    /// </summary>
    public IEnumerator In_Level()
    {
        _Effect_Exit_Open_State.Play("IN_Menu");

        yield return new WaitForSeconds(1.2f);

        _Effect_Exit_Open_State.Play("IN_Out_Menu");

        GetState(GameState.InLevel);
    }


    //========================================================
    //======================Spot.Odlar========================
    //========================================================
    public void PlusCoinLevels(int PlusLevel)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + PlusLevel);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }


   
    /// <summary>
    /// Subtracts the Help 1 price from the saved balance. Get_Help_1 checks the balance before
    /// calling.
    /// </summary>
    public void MinezCoinHelp1(int Minez_Help1)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") - Minez_Help1);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }
        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
   
    /// <summary>
    /// Subtracts the Help 2 price. Get_Help_2 checks the balance before calling.
    /// </summary>
    public void MinezCoinHelp2(int Minez_Help2)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") - Minez_Help2);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }
        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
   
    /// <summary>
    /// Subtracts the Help 3 price. Get_Help3 checks for 40 before calling.
    /// </summary>
    public void MinezCoinHelp3(int Minez_Help3)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") - Minez_Help3);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }
        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
    /// <summary>
    /// Subtracts the Help 4 price. Get_Help4 checks for 60 before calling.
    /// </summary>
    public void MinezCoinHelp4(int Minez_Help4)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") - Minez_Help4);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }
        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
    /// <summary>
    /// Adds the given reward to the saved balance and shows it.
    /// </summary>
    public void PlusCoinReward(int Reward_Day)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Reward_Day);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
    /// <summary>
    /// Adds whatever amount is passed, not a fixed 10, so GardoneCoin10(25) adds 25. The same holds
    /// for the GardoneCoin methods below.
    /// </summary>
    public void GardoneCoin10(int GetCoin10)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin10);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }

    public void GardoneCoin20(int GetCoin20)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin20);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }

    public void GardoneCoin30(int GetCoin30)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin30);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }

    public void GardoneCoin40(int GetCoin40)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin40);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }


    public void GardoneCoin50(int GetCoin50)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin50);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }
    public void GardoneCoin60(int GetCoin60)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + GetCoin60);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }

    

    /// <summary>
    /// Display only: counts the label up C steps. With C of 0 or less it makes no steps and only
    /// resets the color and plays the sound.
    /// </summary>
    public IEnumerator PlusCoinGardone(int C)
    {
        int number = PlayerPrefs.GetInt("Odlar");


        for (int i = 0; i < (C); i++)
        {
            number++;
            TxtShowOdlar.text = (string.Empty) + number;
            TxtShowOdlar.color = Color.grey;
            TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

            yield return new WaitForSeconds(0.001f);




        }
        TxtShowOdlar.color = Color.black;
        _AudioSource.PlayOneShot(_Coin_Minez);

    }


    /// <summary>
    /// Adds the passed amount, whatever its value, to the saved balance.
    /// </summary>
    public void Ad_30(int Tapsell30)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Tapsell30);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();
        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
    }

    /// <summary>
    /// Display only: counts the label up 30 steps, like PlusCoinByReward.
    /// </summary>
    public IEnumerator PlusCoinAd()
    {
        int number = PlayerPrefs.GetInt("Odlar");


        for (int i = 0; i < 30; i++)
        {
            number++;
            TxtShowOdlar.text = (string.Empty) + number;
            TxtShowOdlar.color = Color.grey;
            TxtShowOdlar.GetComponent<Animator>().Play("TextShowCoin");

            yield return new WaitForSeconds(0.001f);




        }
        TxtShowOdlar.color = Color.black;
        _AudioSource.PlayOneShot(_Coin_Minez);

    }


    /// <summary>
    /// Each Shop_Coin method adds the amount passed, not the number in its name, and plays the coin
    /// sound.
    /// </summary>
    public void Shop_Coin_480(int Coin480)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin480);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

       

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }

    public void Shop_Coin_720(int Coin720)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin720);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }

    public void Shop_Coin_1320(int Coin1320)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin1320);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }

    public void Shop_Coin_2880(int Coin2880)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin2880);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }


        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }

    public void Shop_Coin_6240(int Coin6240)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin6240);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }

    public void Shop_Coin_18000(int Coin18000)
    {
        PlayerPrefs.SetInt("Odlar", PlayerPrefs.GetInt("Odlar") + Coin18000);
        if (TxtShowOdlar != null)
        {
            TxtShowOdlar.text = PlayerPrefs.GetInt("Odlar").ToString();

        }

        TxtShowOdlar.color = Color.black;
        print("COIN:" + PlayerPrefs.GetInt("Odlar").ToString());
        _AudioSource.PlayOneShot(_Coin_Minez);
    }
}
