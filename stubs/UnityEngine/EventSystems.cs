// Stands in for the engine's UnityEngine.EventSystems: only the base of the UI components.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}
