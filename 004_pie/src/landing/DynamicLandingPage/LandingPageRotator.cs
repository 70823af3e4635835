/*
 * A page-selector checkbox tied to one page index: a click on a different page, or a direct Rotate
 * call, checks the box and moves the shared data to that index.
 */
using pie.code.pie.core.data.versioning;
using UnityEngine;

namespace landing.DynamicLandingPage
{
	class LandingPageRotator : VersionedSubscriber<LandingPageData> 
	{
		[SerializeField]
		public int index;
		[SerializeField]
		UICheckbox checkbox;

		protected override void dirtyUpdate()
		{
			if(model == null)
				return;
			// This only ever checks the box; unchecking the others is left to the radio-button
			// root set through SetRoot.
			if(index == model.CurrentIndex)
			{
				checkbox.isChecked = true;
			}
		}
		
		public void SetRoot(Transform t)
		{
			checkbox.radioButtonRoot = t;
		}

		void OnLeftClick ()
		{
			if(model == null)
				return;

			if(model.CurrentIndex != index)
			{
				Rotate();	
			}
		}

		public void Rotate()
		{
			if(model == null)
				return;

			checkbox.isChecked = true;

			model.Rotate(index);	
		}
	}
}
