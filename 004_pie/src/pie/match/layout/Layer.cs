/*
 * Layer numbers are sparse, leaving unused gaps such as 1 to 11; Player1Reveal is Reveal plus one.
 */
namespace pie.match.layout
{
	public enum Layer
	{
		PlayArea = 0,
		StatusEffects = 12,
		Combat = 16,
		SelectionReveal = 24,
		Reveal = 32,
		Player1Reveal = 33,
		GameplaySecondaryAnimation = 40,
		GameplayAnimation = 48,
		Indicator = 56,
		UI = 64,
		ClickAndDrag = 66,
		Attachments = 68,
		AttachmentTray = 70,
		AttachmentAnimations = 72,
		Pipification = 74,
		ZoomAnimation = 79,
		Zoom = 80,
		Legendary = 96,
		ZoomAboveLegendary = 97,
		GameplayEffects = 192,
		Hinter = 256,
		MOZ = 512,
		/// <summary>
		/// MAX is int.MaxValue, the largest value the underlying int type allows, so no other layer
		/// can exceed it.
		/// </summary>
		MAX = int.MaxValue
	}
}
