using UnityEngine;

/// <summary>
/// The pause, how-to-play and shop panels, with the sounds of opening and closing a panel.
/// </summary>
public class Manage_Menu : MonoBehaviour
{
    public GameObject Gm_Pause;
    public GameObject Gm_Show_Help_Player;
    public GameObject Gm_Shop;

    public AudioSource _AudioSource;
    public AudioClip _audioClip_Open, _audioClip_Close;

    public void PlayOpenAudio()
    {
        _AudioSource.PlayOneShot(_audioClip_Open);
    }

    public void PlayCloseAudio()
    {
        _AudioSource.PlayOneShot(_audioClip_Close);
    }

    public void Shop_Manger()
    {
        Gm_Shop.SetActive(true);
        PlayOpenAudio();
    }
}
