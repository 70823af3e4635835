// Stands in for the widget kit's Localization component, which is the argument of the OnLocalize
// message; nothing here sends it.
using UnityEngine;

public class Localization : MonoBehaviour
{
}
