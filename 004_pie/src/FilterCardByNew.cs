/*
 * Filters renderable cards by whether their archetype is marked new in the collection; it keeps
 * cards whose newness equals New and starts disabled.
 */
using System;

public class FilterCardByNew : GenericFilterModel<IRenderableCard>
{
	public readonly bool New;

	private NewCollectionItems newCollectionItems;

	public FilterCardByNew(bool cardIsNew)
	{
		newCollectionItems = GameManagers.Get().GetManager<NewCollectionItems>();

		New = cardIsNew;
		FilterEnabled = false;
	}

	public override bool Filter(IRenderableCard item)
	{
		return New == newCollectionItems.IsNew(PieArchetypesManager.Instance.GetArchetypeID(item.Guid));
	}
}
