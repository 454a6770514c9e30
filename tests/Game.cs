using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one PlayerPrefs file at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test has its own PlayerPrefs file and starts the game on the example's scene, as the
/// example does: the scene is built, and the player loop runs until nothing waits.
/// </summary>
public abstract class Game : IDisposable
{
    protected GameManager gm;
    readonly string prefs = Path.GetTempFileName();

    protected Game()
    {
        PlayerPrefs.path = prefs;
    }

    public void Dispose()
    {
        File.Delete(prefs);
    }

    protected void Start()
    {
        gm = Scene.Build();
        PlayerLoop.RunUntilIdle();
    }

    protected static void Click(Action click)
    {
        click();
        PlayerLoop.RunUntilIdle();
    }

    /// <summary>
    /// Starts and plays the level, as the level list's button does.
    /// </summary>
    protected void Play(int level)
    {
        Start();
        Click(() => gm.EnableLevel(level));
    }

    /// <summary>
    /// The first shown key that holds the letter.
    /// </summary>
    protected Get_Btn Key(char letter)
    {
        return Array.Find(gm.BtnsChar, key => key.activeSelf && key.GetComponent<Get_Btn>().Character == letter).GetComponent<Get_Btn>();
    }

    /// <summary>
    /// For each letter, presses the first shown key that holds it.
    /// </summary>
    protected void Type(string letters)
    {
        foreach (char letter in letters)
        {
            Click(Key(letter).Btn_Click);
        }
    }

    /// <summary>
    /// The letters that the slots of the rows show, in order, with _ for an empty slot.
    /// </summary>
    protected static string Slots(Transform[] rows)
    {
        string letters = "";
        foreach (Transform row in rows)
        {
            for (int i = 0; i < row.childCount; i++)
            {
                string text = row.GetChild(i).GetComponent<TextBtn>()._text.text;
                letters += text == "" ? "_" : text;
            }
        }
        return letters;
    }

    protected static int Odlar
    {
        get { return PlayerPrefs.GetInt("Odlar"); }
    }

    protected GameObject Shop
    {
        get { return UnityEngine.Object.FindObjectOfType<Manage_Menu>().Gm_Shop; }
    }
}
