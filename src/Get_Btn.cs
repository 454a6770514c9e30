using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A letter key. Its click hands the letter and the key itself to GameManager, which hides the
/// key until the letter is taken back.
/// </summary>
public class Get_Btn : MonoBehaviour
{
    public char Character;

    public void SendCharacter(char Get)
    {
        Character = Get;
        gameObject.GetComponentInChildren<Text>().text = (string.Empty) + Get;
    }

    public void Btn_Click()
    {
        FindObjectOfType<GameManager>().GetChar(Character, gameObject);
    }
}
