using pie.code.pie.core.data.versioning;
using System.Collections.Generic;
using UnityEngine;

namespace landing.DynamicLandingPage
{
	class LandingPageRotatorController : VersionedSubscriber<LandingPageData>
	{
		readonly List<LandingPageRotator> rotators = new List<LandingPageRotator>();

		[SerializeField]
		UIJustifiedGrid grid;
		[SerializeField, ResourcesReference]
		string rotatorPrefab = string.Empty;
		[SerializeField]
		float timeToRotate = 5.0f;
		[SerializeField]
		float rotateTimer;
		[SerializeField]
		int MaxRotators = 5;

		bool hasCreatedRotators = false;

		protected override void dirtyUpdate ()
		{
			if(model == null)
				return;

			// Rotators are built once, on the first update with a model; later updates only show
			// or hide them.
			if (!hasCreatedRotators)
			{
				hasCreatedRotators =true;
				CreateRotators();
			}

			// Any change, including a tap, restarts the countdown, so the new page stays up for a
			// full timeToRotate.
			rotateTimer = 0.0f;
			//Enable the rotator as needed, based on if theres a page being displayed... Do this for the number of existing rotators to show or not
			for(int i = 0; i < rotators.Count; ++i)
			{
				// Show one rotator per page, up to the MaxRotators that were created.
				rotators[i].gameObject.SetActive(i < model.PageCount);
			}

			grid.repositionNow = true;
		}

		void CreateRotators()
		{
			GameObject rotatorAsset = Resources.Load<GameObject>(rotatorPrefab);
			
			//Generate up to the max number of rotators to have onscreen and then set them to inactive to start with.
			for(int i = 0; i < MaxRotators; ++i)
			{
				GameObject child = NGUITools.AddChild(gameObject, rotatorAsset);
				child.transform.parent = transform;
				LandingPageRotator rotator = child.GetComponent<LandingPageRotator>();
				// The rotator's index is the page number it selects.
				rotator.index = i;
				rotator.SetRoot(transform);

				//add to container
				rotators.Add(rotator);

				child.SetActive(false);
			}
		}

		protected override void update ()
		{
			base.update ();

			//No model = no possibility to update
			if(model == null)
				return;

			//Time to change slide... Rotate to the next one available, wrapping back to the first after the last
			if(timeToRotate < rotateTimer)
			{
				rotateTimer = 0.0f;
				int nextIndex = 0;
				// Wrap to the first page after the last one with a rotator. For example, with 3
				// pages, index 1 goes to 2 and index 2 goes to 0.
				if(model.CurrentIndex < Mathf.Min(model.PageCount, rotators.Count) - 1)
				{
					nextIndex = model.CurrentIndex + 1;
				}
				rotators[nextIndex].Rotate();
			}
			else //add time until its time to update the rotator
			{
				rotateTimer += Time.deltaTime;
			}
		}
	}
}
