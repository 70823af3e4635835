using solnerex.core.data.providers;
using UnityEngine;

public class AbilityPopinRenderer : MonoBehaviour
{

	[SerializeField]
	private UISprite BackgroundFrame = null;
	[SerializeField]
	private PieFTPTextArea Label = null;

	[SerializeField]
	private Animator animator = null;

	[SerializeField]
	private string OpponentTrigger = "Opponent";

	[SerializeField]
	private string PlayerDebuffTrigger = "PlayerDebuff";

	private string animTrigger = string.Empty;

	/// <summary>
	/// inits objects, and triggers an animator for popin
	/// </summary>
	/// <param name="spriteName">Sprite name.</param>
	/// <param name="labelText">Label text.</param>
	/// <param name="opponentAttack">If set to <c>true</c> opponent attack.</param>
	public void PopIn(string spriteName, string labelText, bool opponentAttack)
	{
		BackgroundFrame.spriteName = spriteName;
		Label.text = labelText;
		// A true opponentAttack fires OpponentTrigger; false fires PlayerDebuffTrigger. Both
		// strings must match trigger names in the animator controller.
		animTrigger = opponentAttack ? OpponentTrigger : PlayerDebuffTrigger;
		animator.SetTrigger(animTrigger);
	}

}
