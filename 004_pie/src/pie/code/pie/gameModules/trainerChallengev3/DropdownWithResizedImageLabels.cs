namespace pie.code.pie.gameModules.trainerChallengev3
{
	using UnityEngine;
	using global::pie.code.pie.core.data.versioning;

	/// <summary>
	/// Fills an FTPPopupList once, when its model is first there: the labels, then the items, then
	/// the first selection. Labels may carry images sized apart from their text.
	/// </summary>
	public abstract class DropdownWithResizedImageLabels<T> : VersionedSubscriber<T> where T : class, IVersionedModel
	{
		[SerializeField]
		protected FTPPopupList popupList;

		private bool populated;

		protected override void dirtyUpdate()
		{
			if (populated)
				return;
			populated = true;
			populateDropDownDictionary();
			setListItems();
			setInitialSelection();
		}

		/// <summary>
		/// The text area draws an image at the text size around it, so a size tag sizes the image.
		/// </summary>
		protected string imageResizeHack(string image, float size)
		{
			return string.Format("<size={0}>{1}</size>", size, image);
		}

		protected abstract void populateDropDownDictionary();

		protected abstract void setListItems();

		protected abstract void setInitialSelection();

		protected abstract void selectionChange(string selection);
	}
}
