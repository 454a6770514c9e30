using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for GameManager and no more: builds the scene, runs the player loop,
/// takes each line of standard input as the click of one button on the screen, and after it
/// prints the screen as text. The end of the input ends it.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameManager gm = Scene.Build();
        PlayerLoop.RunUntilIdle();
        Console.Write(Show(Scene.Canvas.transform, ""));
        string command;
        while ((command = Console.ReadLine()) != null)
        {
            if (!Click(gm, command.Trim()))
            {
                Console.WriteLine("No such button on the screen: " + command);
            }
            PlayerLoop.RunUntilIdle();
            Console.Write(Show(Scene.Canvas.transform, ""));
        }
    }

    static bool Click(GameManager gm, string command)
    {
        string[] words = command.Split(' ');
        int n;
        if (words.Length == 2 && int.TryParse(words[1], out n) && n >= 1)
        {
            if (words[0] == "key" && n <= gm.BtnsChar.Length)
            {
                return Press(gm.BtnsChar[n - 1], gm.BtnsChar[n - 1].GetComponent<Get_Btn>().Btn_Click);
            }
            if (words[0] == "level" && n <= gm.DB.Length)
            {
                return Press(gm.Gm_InLevel, () => gm.EnableLevel(n - 1));
            }
            for (int row = 0; words[0] == "slot" && row < gm.Rows.Length; row++)
            {
                for (int i = 0; i < gm.Rows[row].childCount; i++)
                {
                    TextBtn slot = gm.Rows[row].GetChild(i).GetComponent<TextBtn>();
                    if (slot.Id == n - 1)
                    {
                        return Press(slot.gameObject, slot.Btn_Click);
                    }
                }
            }
        }
        foreach (var button in Scene.Buttons)
        {
            if (button.Command == command && button.Object.activeInHierarchy)
            {
                button.Click();
                return true;
            }
        }
        return false;
    }

    static bool Press(GameObject button, Action click)
    {
        bool shown = button.activeInHierarchy;
        if (shown)
        {
            click();
        }
        return shown;
    }

    /// <summary>
    /// One line for each shown object that shows a text or a picture, or holds one that does:
    /// its name, what it shows, and the command that clicks it. Slots show as Id[letter] and keys
    /// as number:letter on their row's line, words apart. A shown Cover hides what comes before
    /// it.
    /// </summary>
    public static string Show(Transform t, string indent)
    {
        Text text = t.GetComponent<Text>();
        Image image = t.GetComponent<Image>();
        string line = text != null ? ": " + text.text : image != null && image.sprite != null ? ": " + image.sprite.name : "";
        foreach (var button in Scene.Buttons)
        {
            if (button.Object == t.gameObject)
            {
                line += "  > " + button.Command;
            }
        }
        string below = "";
        float next = 0f;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            TextBtn slot = child.GetComponent<TextBtn>();
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            if (slot != null)
            {
                // A word's slots stand 105 apart; a wider gap starts the next word.
                line += (child.localPosition.x < next ? "   " : " ") + (slot.Id + 1) + "[" + (slot._text.text == "" ? "_" : slot._text.text) + "]";
                next = child.localPosition.x - 105;
            }
            else if (child.GetComponent<Get_Btn>() != null)
            {
                line += " " + child.gameObject.name + ":" + child.GetComponent<Text>().text;
            }
            else
            {
                below = (child.gameObject.name == "Cover" ? "" : below) + Show(child, indent + "  ");
            }
        }
        return line == "" && below == "" ? "" : indent + t.gameObject.name + line + "\n" + below;
    }
}
