// Stands in for the list kit's UIList component; the scripts only hold a reference to it.
using UnityEngine;

public class UIList : MonoBehaviour
{
}
