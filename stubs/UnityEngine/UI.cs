// Stands in for the engine's UnityEngine.UI: Selectable, Toggle and InputField state and events. Nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        /// <summary>
        /// Ignores CanvasGroups, which Unity's version also checks.
        /// </summary>
        public virtual bool IsInteractable() { return m_Interactable; }
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        [SerializeField] bool m_IsOn;

        /// <summary>Setting a new value fires onValueChanged.</summary>
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class InputField : Selectable
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }

        public SubmitEvent onEndEdit = new SubmitEvent();
        public string text = "";
        public bool isFocused { get; private set; }
        /// <summary>
        /// Focuses at once here; Unity's InputField waits for its next update.
        /// </summary>
        public void ActivateInputField() { isFocused = true; }
    }
}
