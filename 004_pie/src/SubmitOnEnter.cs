/*
 * Listens to the InputField's end-edit event. When an Enter key went down that frame, it invokes
 * SubmitAction and, one frame later, refocuses the field if the object is still active.
 */
using solnerex.core.commands;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// class to submit input text fields when pressing enter for desktop builds
[RequireComponent(typeof(InputField))]
class SubmitOnEnter : MonoBehaviour
{
	public UnityEngine.Events.UnityEvent SubmitAction;

    private InputField input;

    void Start()
    {
        input = GetComponent<InputField>();

        input.onEndEdit.AddListener(submitText);
    }

    void submitText(string text)
    {
        // End-edit also fires when focus is lost, and this key check keeps those cases from
        // submitting.
        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            SubmitAction.Invoke();
            CommandUtil.Execute(selectAfterSubmit());
        }
    }

    IEnumerator selectAfterSubmit()
    {
        if (gameObject.activeInHierarchy)
        {
            yield return null;
            input.ActivateInputField();
        }
    }
}
