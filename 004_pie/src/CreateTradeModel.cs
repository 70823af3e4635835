/*
 * Shared state for building a card trade: the cards offered and wanted, an optional partner, an
 * expiration type, and lazily built panel models for each side. IsValid checks the card lists in a
 * fixed order. CreateLot turns the lists into Guid-to-count maps and sends a create-lot command,
 * private to the partner's account when a partner is set. Subclasses set the initial expiration
 * type and may override the panel models and CreateLot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class CreateTradeModel : SOLNEREXModel, ITradePanelModel
{
	public readonly UserFlagValue PublicTradeMode;
	public readonly UserFlagValue FriendTradeMode;

	protected OfferPostType expirationType = OfferPostType.Unknown;
	private TradePartner tradePartner;

	private List<IRenderableCardStack> _offeringCards;
	private List<IRenderableCardStack> _exchangeCards;

	protected CreateTradePanelModel _myPanelModel;
	protected CreateTradePanelModel _theirPanelModel;

	public CreateTradeModel(UserFlagValue publicTradeMode, UserFlagValue friendMode) : base("CreateTradeModel")
	{
		this.PublicTradeMode = publicTradeMode;
		this.FriendTradeMode = friendMode;
	}

	/// <summary>
	/// False for None, Closed and NOTSET; any other flag value permits public trading.
	/// </summary>
	public bool CanPublicTrade
	{
		get
		{
			return PublicTradeMode != UserFlagValue.None &&
								PublicTradeMode != UserFlagValue.Closed &&
								(PublicTradeMode != UserFlagValue.NOTSET);
		}
	}

	/// <summary>
	/// Like-for-like applies unless the relevant mode is Free (friend mode for a friend partner,
	/// public mode otherwise), and always when the partner itself requires it.
	/// </summary>
	private bool UseLikeForLike
	{
		get
		{
			if (IsFriendTrade)
			{
				return (FriendTradeMode != UserFlagValue.Free) || (tradePartner != null && tradePartner.LikeForLikeOnly);
			}

			return (PublicTradeMode != UserFlagValue.Free) || (tradePartner != null && tradePartner.LikeForLikeOnly);
		}
	}

	public TradePartner TradePartner
	{
		set
		{
			tradePartner = value;
		}
	}

	public bool IsFriendTrade
	{
		get
		{
			return (tradePartner != null) && tradePartner.IsFriend;
		}
	}

	protected void showTradeErrorDialog(string title, string body)
	{
		DefaultPopup.DefaultDialog(title, body, "common.dialog.ok", null);
	}

	public List<IRenderableCardStack> OfferingCards
	{
		get
		{
			if (_offeringCards == null)
			{
				_offeringCards = new List<IRenderableCardStack>();
			}

			return _offeringCards;
		}
	}

	public List<IRenderableCardStack> InExchangeForCards
	{
		get
		{
			if (_exchangeCards == null)
			{
				_exchangeCards = new List<IRenderableCardStack>();
			}

			return _exchangeCards;
		}
	}

	/// <summary>
	/// Checks run in order and the first failure is returned: either list empty, then a card on
	/// both sides, then like-for-like when it is required.
	/// </summary>
	public TradeValidationError IsValid()
	{
		if (OfferingCards.Count == 0 || InExchangeForCards.Count == 0)
		{
			return TradeValidationError.NO_CARDS;
		}

		if (containsIdentical(OfferingCards, InExchangeForCards))
		{
			return TradeValidationError.IDENTICAL;
		}

		if (UseLikeForLike && !TradeItemUtil.CheckLikeForLikeValid(OfferingCards, InExchangeForCards))
		{
			return TradeValidationError.LIKE_FOR_LIKE;
		}

		return TradeValidationError.NONE;
	}

	private static bool containsIdentical(IList<IRenderableCardStack> a, IList<IRenderableCardStack> b)
	{
		bool ret = false;

		// Collects the offered Guids, then stops at the first wanted Guid already present;
		// comparison uses GuidComparer.Comparer.
		HashSet<Guid> ids = new HashSet<Guid>(GuidComparer.Comparer);
		foreach (IRenderableCardStack stack in a)
		{
			ids.Add(stack.Guid);
		}

		foreach (IRenderableCardStack stack in b)
		{
			if (ids.Contains(stack.Guid))
			{
				ret = true;
				break;
			}
		}

		return ret;
	}

	public int TotalValue
	{
		get;
		private set;
	}

	public enum TradeValidationError
	{
		NONE = 0,
		NO_CARDS,
		LIKE_FOR_LIKE,
		IDENTICAL
	}

	/// <summary>
	/// Same value as ExpirationTypeExplicit, given as an int.
	/// </summary>
	public int ExpirationType
	{
		get
		{
			return (int)expirationType;
		}
	}

	public OfferPostType ExpirationTypeExplicit
	{
		get
		{
			return expirationType;
		}
	}

	public string GetExpirationTypeString()
	{
		return expirationType.ToString();
	}

	public void SetRate(int newRate)
	{
		OfferPostType offerPostType;

		// Any int that EnumUtil does not map to an OfferPostType resets the type to Unknown, which
		// keeps the confirm button disabled.
		if (EnumUtil.TryFromInt<OfferPostType>(newRate, out offerPostType))
		{
			expirationType = offerPostType;
		}
		else
		{
			expirationType = OfferPostType.Unknown;
		}
	}

	public void CreateLot()
	{
		// Passes null as privateTo when no partner is set.
		CreateLot(tradePartner != null ? tradePartner.User.AccountID : null);
	}
	public virtual void CreateLot(solnerex.core.account.AccountID privateTo)
	{
		Dictionary<Guid, int> cardsToTrade = new Dictionary<Guid, int>(GuidComparer.Comparer);

		// A Guid repeated in the list keeps the count of its last stack rather than a sum; for
		// example, stacks (G,2) then (G,3) give G→3.
		foreach (IRenderableCardStack stack in OfferingCards)
		{
			cardsToTrade[stack.Guid] = stack.CardCount;
		}

		Dictionary<Guid, int> cardsInExchange = new Dictionary<Guid, int>(GuidComparer.Comparer);

		for (int i = 0; i < InExchangeForCards.Count; i++)
		{
			if (!cardsInExchange.ContainsKey(InExchangeForCards[i].Guid))
			{
				cardsInExchange.Add(InExchangeForCards[i].Guid, 0);
			}

			cardsInExchange[InExchangeForCards[i].Guid] = InExchangeForCards[i].CardCount;
		}

		// Tokens, the expiry flag and the note are fixed; only the expiration type, sent as an
		// int, varies.
		int tokensToTrade = 0;
		bool tradeExpires = false;
		string note = string.Empty;

		MessageCenterBehaviour.Instance.SendMessage(CakeCommands.CreateLotWithArchetypes(cardsToTrade, tokensToTrade, tradeExpires, cardsInExchange, note, privateTo, (int)expirationType));
	}

	public virtual CreateTradePanelModel MyPanelModel
	{
		get
		{
			if (_myPanelModel == null)
			{
				_myPanelModel = new CreateTradePanelModel(new ItemSelectionConfig(ItemSelectionType.PrivateOffer), true);
				_myPanelModel.ItemSelectFor = ItemSelectFor.Trading;
			}

			return _myPanelModel;
		}
	}

	public virtual CreateTradePanelModel TheirPanelModel
	{
		get
		{
			if (_theirPanelModel == null)
			{
				_theirPanelModel = new CreateTradePanelModel(new ItemSelectionConfig(ItemSelectionType.PrivateInExchangeFor), true);
				_theirPanelModel.ItemSelectFor = ItemSelectFor.Receiving;
			}

			return _theirPanelModel;
		}
	}

	//==========   EVENTS   ==================================

	public class NotEnoughCardsEvent : SOLNEREXEvent
	{
		public readonly IRenderableCardStack Stack;
		public NotEnoughCardsEvent(IRenderableCardStack stack)
		{
			Stack = stack;
		}
	}
}
