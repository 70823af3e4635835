using UnityEngine;

/// <summary>
/// Arbitrary rotation calculations result in rotations that have singular projections onto the planes of the green play areas,
/// leaving some attachments hidden in one direction, which we don't want.
/// </summary>
[ExecuteInEditMode]
public class PlanarBillboard : MonoBehaviour 
{
	[SerializeField]
	private GameObject referenceObject = null;
	[SerializeField]
	private float speedFactor = 10f;
	[SerializeField]
	private float horizontalScaleBias = 0.5f;

	// Use this for initialization
	void Start()
	{
	}

	void Update()
	{
		if (referenceObject == null)
		{
			return;
		}

		//we will be pointing at this object in its local right/up plane
		Vector3 targetProjection = Vector3.Cross(Vector3.right, referenceObject.transform.up);

		// The cross product is zero when the reference's up axis is parallel to world right.
		if (Mathf.Approximately(targetProjection.sqrMagnitude, 0))
		{
			//projected onto its own up-axis - can't do a planar rotation
			//we'll just aim straight at it
			targetProjection = referenceObject.transform.forward;
		}

		//now we have the plane we want to work in in some form
		//it's time to see which axis it's closest to, with a bias applied
		float forwardDot = Vector3.Dot(referenceObject.transform.forward, targetProjection);
		float rightDot = Vector3.Dot(referenceObject.transform.right, targetProjection);

		// Snaps to the reference's forward or right axis. With a bias of 0.5, forward wins unless
		// |rightDot| is more than twice |forwardDot|. For example, forwardDot 0.3 against rightDot
		// 0.5 gives 0.3 ≥ 0.25, so forward wins.
		if (Mathf.Abs(forwardDot) >= Mathf.Abs(rightDot) * horizontalScaleBias)
		{
			targetProjection = Mathf.Sign(forwardDot) * referenceObject.transform.forward;
		}
		else
		{
			targetProjection = Mathf.Sign(rightDot) * referenceObject.transform.right;
		}

		Quaternion lookRotation = Quaternion.LookRotation(targetProjection, referenceObject.transform.up);

		// Eases toward the target rather than snapping. At 60 fps with speedFactor 10, each frame
		// covers about 0.16 of the remaining turn. This also runs in edit mode.
		transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * speedFactor);
	}
}
