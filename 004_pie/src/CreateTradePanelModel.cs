/*
 * State for one side of a trade panel: its selection config, edit and add/remove flags, empty-list
 * text and selection purpose. The setters for CanEdit, EmptyListText and ItemSelectFor each
 * dispatch ModelChanged.
 */
using solnerex.core.events;

public class CreateTradePanelModel
{
	public class ModelChanged : SOLNEREXEvent {}

	public readonly ItemSelectionConfig Config;
	public readonly bool EnableAddRemove;

	public bool IsForCounterOffer;

	private string _emptyListText;
	private bool _canEdit = true;

	private ItemSelectFor _itemSelectFor = ItemSelectFor.UNSET;

	public CreateTradePanelModel(ItemSelectionConfig config, bool addRemoveEnabled)
	{
		Config = config;
		EnableAddRemove = addRemoveEnabled;
		// The constructor dispatches ModelChanged as well, while the new instance has no listeners
		// yet.
		dispatchUpdate();
	}

	public bool CanEdit
	{
		get
		{
			return _canEdit;
		}
		set
		{
			_canEdit = value;
			dispatchUpdate();
		}
	}

	private void dispatchUpdate()
	{
		this.DispatchEvent(new ModelChanged());
	}


	private bool filterCardsForEnergy(IRenderableCardStack irs)
	{
		// Returns false only for free energy cards.
		bool addToCakeCollection = true;

		if (irs.IsFreeEnergy())
		{
			addToCakeCollection = false;
		}

		return addToCakeCollection;
	}

	public string EmptyListText
	{
		get
		{
			return _emptyListText;
		}
		set
		{
			_emptyListText = value;
			dispatchUpdate();
		}
	}

	public ItemSelectFor ItemSelectFor
	{
		get
		{
			return _itemSelectFor;
		}
		set
		{
			_itemSelectFor = value;
			dispatchUpdate();
		}
	}
}
