using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One level: its picture, the words of the answer, the letters of the keys, the keys whose
/// letters are not in the answer (hint 2 hides them), and the two clue texts with their strings.
/// </summary>
[System.Serializable]
public class DataBase
{
    public Sprite ImgLevel;
    public string[] Answer;
    public char[] BtnChar;
    public GameObject[] AllBtn;
    public Text[] TextHelp;
    public string[] stringText;
}
