/*
 * At Start, passes both inspector-assigned pip anchors to the PipVisibilityConfig in the sibling
 * SubscriptionProvider's data, and does nothing if that config is absent.
 */
using pie.undobundle;
using UnityEngine;

[RequireComponent(typeof(SubscriptionProvider))]
public class PipsAnchorPositionController: MonoBehaviour
{
	public Transform EnergyPipAnchor;
	public Transform ToolPipAnchor;

	private SubscriptionProvider provider;

	// Use this for initialization
	void Start()
	{
		provider = GetComponent<SubscriptionProvider>();
		
		PipVisibilityConfig pipConfig = provider.Data.GetOne<PipVisibilityConfig>();

		if(pipConfig != null)
		{
			pipConfig.EnergyPipAnchor = EnergyPipAnchor;
		}

		if(pipConfig != null)
		{
			pipConfig.ToolPipAnchor = ToolPipAnchor;
		}
	}
}
