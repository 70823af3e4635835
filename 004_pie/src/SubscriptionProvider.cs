using solnerex.core.data.composition;
using UnityEngine;

/// <summary>
/// Holds the composition that the subscribers under it bind to; setting Data re-binds them.
/// </summary>
public class SubscriptionProvider : MonoBehaviour
{
	public DataComposition Data { get; set; }
}
