using UnityEngine;

/// <summary>
/// The button on a list item that tells why its card is banned; the item only holds it.
/// </summary>
public class CardBannedInfoClickBehaviour : MonoBehaviour
{
}
