using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One answer or help slot, made from Prefab_Btn. Img shows while the slot holds a letter.
/// </summary>
public class TextBtn : MonoBehaviour
{
    public int Id;
    public GameObject Img;
    public Text _text;

    public void GetChar(char Get)
    {
        Img.SetActive(true);
        _text.text = (string.Empty) + Get;
    }

    public void GetChar_Help1(char Get)
    {
        GetChar(Get);
    }

    /// <summary>
    /// A click on a slot that holds a typed letter takes it back out and shows its key again.
    /// </summary>
    public void Btn_Click()
    {
        if (_text.text != "")
        {
            _text.text = "";
            Img.SetActive(false);
            FindObjectOfType<GameManager>().CleanChar(Id);
        }
    }
}
