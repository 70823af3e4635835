// Stands in for the widget kit's UIButtonKeys (arrow-key navigation between buttons); only its
// enabled flag is read here, so it holds no state of its own.
using UnityEngine;

public class UIButtonKeys : MonoBehaviour
{
}
