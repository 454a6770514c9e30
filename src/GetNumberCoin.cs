using UnityEngine;

/// <summary>
/// GameManager looks this component up at start; nothing calls a member of it.
/// </summary>
public class GetNumberCoin : MonoBehaviour
{
}
