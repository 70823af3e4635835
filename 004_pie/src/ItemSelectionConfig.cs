/*
 * Fixed settings for one of four card-selection modes. The constructor picks the card source,
 * whether the list is for trading or receiving, whether a sub-filter shows, and public versus
 * private. The empty-list text and sub-filter title come from localization keys chosen by mode,
 * cached after the first lookup and formatted with PartnerName when one is set.
 */
using UnityEngine;

public class ItemSelectionConfig
{
	static string publicOfferingEmptyText = "trade.cardSelect.noCards.MyEmptyListText";
	static string privateOfferingEmptyText = "trade.cardSelect.noCards.MyEmptyListText";
	static string privateExchangeEmptyText = "trade.cardSelect.noCards.PrivateTheirEmptyListText";

	static string publicOfferFilterText = "trade.publicTrade.itemSelectFilter.offer.title";
	static string privateOfferFilterText = "trade.privateTrade.itemSelectFilter.offer.title";
	static string privateExchangeFilterText = "trade.privateTrade.itemSelectFilter.exchange.title";

	public readonly ItemSelectionType ItemSelectionType;
	public readonly CardSelectionSet CardSelectionSet;
	public readonly ItemSelectFor ItemSelectFor;
	public readonly bool ShowSubFilter;
	public readonly bool Public;

	/// <summary>
	/// Not assigned by this class; it starts as UNSET.
	/// </summary>
	public CakeSortUtil.CardSortMethods CachedSortMethod = CakeSortUtil.CardSortMethods.UNSET;

	private string _partnerName = string.Empty;
	public string PartnerName
	{
		get
		{
			return _partnerName;
		}
		set
		{
			_partnerName = value;
		}
	}

	private string _baseEmptyListText = string.Empty;
	private string baseEmptyListText
	{
		get
		{
			// An empty cache means no key has been chosen yet. An unmatched mode logs an error and
			// leaves the cache empty, so the lookup and the log repeat on every read.
			if (_baseEmptyListText.Length == 0)
			{
				switch (ItemSelectionType)
				{
					case ItemSelectionType.PublicOffer:
						_baseEmptyListText = publicOfferingEmptyText;
						break;
					// Public offering and public exchange share the same empty-list key.
					case ItemSelectionType.PublicInExchangeFor:
						_baseEmptyListText = publicOfferingEmptyText;
						break;
					case ItemSelectionType.PrivateOffer:
						_baseEmptyListText = privateOfferingEmptyText;
						break;
					case ItemSelectionType.PrivateInExchangeFor:
						_baseEmptyListText = privateExchangeEmptyText;
						break;
					default:
						Debug.LogError(string.Format("No switch type for ItemSelectionType {0}", ItemSelectionType));
						break;
				}
			}

			return _baseEmptyListText;
		}
	}

	public string EmptyListText
	{
		get
		{
			string text = string.Empty;

			// A non-empty PartnerName is passed as a format argument to the localized text;
			// otherwise the key is localized alone.
			if (PartnerName.Length > 0)
			{
				text = L.LT(baseEmptyListText, PartnerName);
			}
			else
			{
				text = L.LT(baseEmptyListText);
			}

			return text;
		}
	}

	string _baseSubFilterText = string.Empty;

	string baseSubFilterText
	{
		get
		{
			if (_baseSubFilterText.Length == 0)
			{
				switch (ItemSelectionType)
				{
					case ItemSelectionType.PublicOffer:
						_baseSubFilterText = publicOfferFilterText;
						break;
					// PublicInExchangeFor takes the private exchange filter key.
					case ItemSelectionType.PublicInExchangeFor:
						_baseSubFilterText = privateExchangeFilterText;
						break;
					case ItemSelectionType.PrivateOffer:
						_baseSubFilterText = privateOfferFilterText;
						break;
					case ItemSelectionType.PrivateInExchangeFor:
						_baseSubFilterText = privateExchangeFilterText;
						break;
					default:
						Debug.LogError(string.Format("No switch type for ItemSelectionType {0}", ItemSelectionType));
						break;
				}
			}

			return _baseSubFilterText;
		}
	}

	public string SubFilterTitle
	{
		get
		{
			string text = string.Empty;

			// Public modes never pass the partner name, even when one is set.
			if (PartnerName.Length > 0 && !Public)
			{
				text = L.LT(baseSubFilterText, PartnerName);
			}
			else
			{
				text = L.LT(baseSubFilterText);
			}

			return text;
		}
	}

	public ItemSelectionConfig(ItemSelectionType selectionType)
	{
		this.ItemSelectionType = selectionType;

		// An unlisted selection type leaves every readonly field at its default.
		switch (this.ItemSelectionType)
		{
			case ItemSelectionType.PublicOffer:
				this.CardSelectionSet = CardSelectionSet.Collection;
				this.ItemSelectFor = ItemSelectFor.Trading;
				ShowSubFilter = true;
				Public = true;
				break;
			case ItemSelectionType.PublicInExchangeFor:
				// Public exchange is the only mode without a sub-filter, and it picks from all
				// archetypes.
				this.CardSelectionSet = CardSelectionSet.AllArchetypes;
				this.ItemSelectFor = ItemSelectFor.Receiving;
				ShowSubFilter = false;
				Public = true;
				break;
			case ItemSelectionType.PrivateOffer:
				this.CardSelectionSet = CardSelectionSet.Collection;
				this.ItemSelectFor = ItemSelectFor.Trading;
				ShowSubFilter = true;
				Public = false;
				break;
			case ItemSelectionType.PrivateInExchangeFor:
				// Private exchange draws from CardSelectionSet.Other rather than the collection or
				// all archetypes.
				this.CardSelectionSet = CardSelectionSet.Other;
				this.ItemSelectFor = ItemSelectFor.Receiving;
				ShowSubFilter = true;
				Public = false;
				break;
		}
	}
}
