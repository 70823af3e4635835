namespace pie.code.pie.shopCodeRedemption
{
	using UnityEngine;
	
	[RequireComponent(typeof(BoxCollider))]
	[RequireComponent(typeof(UIImageButton))]
	public class SetButtonStatusFromCodeList : MonoBehaviour
	{
		[SerializeField]
		private CodeRedemptionListDataSource codeList;
	
		private bool? cachedDisplayingValidCode;
	
		private void Update()
		{
			// This acts on the first frame and when the list's validity flips, so the collider and
			// sprite are not reapplied every frame. The collider blocks clicks while no valid code is shown.
			if (cachedDisplayingValidCode != codeList.DisplayingValidCode)
			{
				cachedDisplayingValidCode = codeList.DisplayingValidCode;
				GetComponent<BoxCollider>().enabled = cachedDisplayingValidCode.Value;

				UIImageButton button = GetComponent<UIImageButton>();
				button.target.spriteName = cachedDisplayingValidCode == false ? button.disabledSprite : button.normalSprite;
			}
		}
	}
}
