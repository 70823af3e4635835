/*
 * Wraps the landing-page model as versioned data and tracks which page is selected; Rotate sets
 * the index and marks the data dirty.
 */
using System;
using solnerex.core.data.composition;

namespace landing.DynamicLandingPage
{
	class LandingPageData : VersionedDataComponent
	{
		int index;

		public override ulong Version {
			// Adding the model's version means a change to either the model or this wrapper
			// changes the combined version.
			get { return base.Version + model.Version; }
		}

		public DynamicPageItem CurrentItem {
			get {
				if(model.currentMsg.pages.Length > index)
				{
					return model.currentMsg.pages[index];
				}
				else if (model.currentMsg.pages.Length > 0)
				{
					// An index past the end, e.g. 3 after the pages shrink to 2, falls back to
					// page 0 and marks dirty; with no pages the result is null.
					index = 0;
					markDirty();
					return model.currentMsg.pages[0];
				}
				
				return null;
			}
		}
		public DynamicPageItem MaintenanceData {
			get {
				if(model.currentMsg.maintenance.Length > 0)
				{
					return model.currentMsg.maintenance[0];
				}
				
				return null;
			}
		}

		public int CurrentIndex
		{
			get {
				return index;
			}
		}

		public int PageCount
		{
			get {
				return model.currentMsg.pages.Length;
			}
		}

		readonly LandingPageModel model;

		public LandingPageData(LandingPageModel model)
		{
			this.model = model;
		}

		public void Rotate(int index)
		{
			this.index = index;

			markDirty();
		}
	}
}
