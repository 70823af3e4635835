/*
 * Model of one entered code that starts validation as soon as it is built, through its own
 * CodeRedemptionUtil. The util's replies set ProductID, CouponGroup, FailStatusReason and
 * CurrentStatus. Status and selection changes mark the model dirty and raise events. Redeem sends
 * the code for redemption when it is selected and valid, or always when forced.
 */
using System;
using solnerex.core.account;
using solnerex.core.events;
using UnityEngine;

public class RedeemableCode : VersionedModel
{
	public string CouponGroup;
	public readonly string QRCode;

	private bool _selectedToRedeem;
	private Status _status = Status.Unknown;
	private Guid? _productID = null;

	public readonly CodeRedemptionUtil RedemptionUtil;

	public RedeemableCode(string qrCode)
	{
		this.QRCode = qrCode;

		// Each code owns a util whose listeners stay registered until that util is disposed;
		// validate() runs here, so the status becomes Validating during construction.
		this.RedemptionUtil = new CodeRedemptionUtil();
		validate();
	}

    public string ItemDisplayText
    {
        get
        {
            string itemText = string.Empty;

            // Unknown, Redeeming, Redeemed and RedeemedFailed yield an empty string.
            switch (CurrentStatus)
            {
                case Status.Valid:
                    if (ProductID != null)
                    {
                        Guid product = (Guid)ProductID;

                        // Falls back to the Guid text when no localized name exists.
                        if (string.IsNullOrEmpty(AttributeCache.LocalizedName.ValueFor(product)))
                        {
                            itemText = product.ToString();
                        }
                        else
                        {
                            itemText = AttributeCache.LocalizedName.ValueFor(product);
                        }
                    }
                    else

                    {
                        itemText = "Valid - Could not find Product";
                    }
                    break;
                case Status.Invalid:
                    itemText = FailStatusReason;
                    break;
                case Status.Validating:
                    itemText = L.LT("shop.redeemcodes.validatingcode");
                    break;
            }
            return itemText;
        }
    }

	public string FailStatusReason
	{
		get;
		set;
	}

	public bool SelectedToRedeem
	{
		get
		{
			return _selectedToRedeem;
		}
		set
		{
			// Only a real change marks the model dirty.
			if (_selectedToRedeem != value)
			{
				_selectedToRedeem = value;
				markDirty();
			}
		}
	}

	public Status CurrentStatus
	{
		get
		{
			return _status;
		}
		set
		{
			if (_status != value)
			{
				_status = value;
                // Reaching Redeemed raises Redeemed instead of StatusChanged, so listeners must
                // handle both to see every status change.
                if (CurrentStatus == Status.Redeemed)
                {
                    this.DispatchEvent(new Redeemed(this));
                }
                else
                {
                    this.DispatchEvent(new StatusChanged());
                }
                markDirty();
			}
		}
	}

	public Guid? ProductID
	{
		get
		{
			return _productID;
		}
		set
		{
			// This setter raises ProductChanged but does not mark the model dirty.
			if (_productID != value)
			{
				_productID = value;
                this.DispatchEvent(new ProductChanged());
			}
		}
	}

	private void validate()
	{
		RedemptionUtil.Validate(this);
	}

	private void redeem()
	{
		RedemptionUtil.Redeem(this);
	}

	public void Redeem()
	{
		Redeem(false);
	}

	/// <summary>
	/// force skips both the selection and status checks; otherwise only a selected code in Valid
	/// status is sent, so for example a selected Validating code does nothing.
	/// </summary>
	public void Redeem(bool force)
	{
		if (force)
		{
			redeem();
			return;
		}

		if (SelectedToRedeem)
		{
			switch (CurrentStatus)
			{
				case Status.Valid:
					redeem();
					break;
			}
		}
	}

	public override string ToString()
	{
		return string.Format("[RedeemableCode] Code={0}, Valid={1}, ProductID={2}]", this.QRCode, this.CurrentStatus, this.ProductID != null ? ((Guid)this.ProductID).ToString() : "null");
	}

    /// <summary>
    /// Validating and Redeeming are set just before a command is sent; Valid, Invalid, Redeemed and
    /// RedeemedFailed come from server replies.
    /// </summary>
    public enum Status
    {
        Unknown = 0,
        Validating,
        Valid,
        Invalid,
        Redeeming,
        Redeemed,
        RedeemedFailed
    }
    //========================    EVENTS   =========================================

    public abstract class Changed : SOLNEREXEvent
    {}

    public class StatusChanged : Changed
    {
        public StatusChanged()
        { }
    }

    public class ProductChanged : Changed
    {
        public ProductChanged()
        { }
    }

    public class SelectedChanged : Changed
    {
        public SelectedChanged()
        { }
    }

    public class Redeemed : Changed
    {
        public readonly RedeemableCode Code;
        public Redeemed(RedeemableCode code)
        {
            Code = code;
        }
    }
}
