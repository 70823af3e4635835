using UnityEngine;

namespace pie.ui
{
	/// <summary>
	/// One part of a dialog popup, named by its key: its label shows the popup's title, message or
	/// button text. A click on Confirm sets the result to OK, on Cancel to Cancel; then the popup is
	/// dequeued.
	/// </summary>
	public class DialogModelView : MonoBehaviour
	{
		[SerializeField]
		DialogModelKey key;
		[SerializeField]
		PieFTPTextArea label;

		DialogModel model;

		void Start()
		{
			model = GetComponentInParent<SubscriptionProvider>().Data.GetOne<DialogModel>();
			// Confirm and Cancel are 0 and 1, the indices of their button texts.
			label.text = key == DialogModelKey.Title ? model.Title : key == DialogModelKey.Message ? model.Message : model.Buttons[(int)key];
		}

		void OnClick()
		{
			model.Result = key == DialogModelKey.Confirm ? DialogResult.OK : DialogResult.Cancel;
			GameManagers.GetMgr<PopupManagerBehaviour>().DequeuePopup(transform);
		}
	}
}
