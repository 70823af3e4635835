/*
 * Tracks redeemable codes through a server round trip. Validate and Redeem store the code under
 * its unformatted form, set an in-progress status and send a command carrying the formatted form.
 * The four listeners registered in the constructor unformat each reply's code, look it up the same
 * way and move the matching code to its result status. Codes are dropped from the map once
 * invalid, redeemed or failed, but a valid code stays so a later Redeem finds it. Dispose must be
 * called to unregister the listeners.
 */
using System;
using solnerex.core.account;
using System.Collections.Generic;

public class CodeRedemptionUtil : IDisposable
{
	/// <summary>
	/// Keyed by QRCodeUtil.UnformatCode of each code's QRCode; replies whose code is not in the map
	/// are ignored.
	/// </summary>
	private Dictionary<string, RedeemableCode> codes = new Dictionary<string, RedeemableCode>();

	public CodeRedemptionUtil()
	{
        MessageCenterBehaviour.Instance.AddListener<CodeIsValid>(handleCodeValidationSuccess);
        MessageCenterBehaviour.Instance.AddListener<InvalidCode>(handleCodeValidationFailure);
        MessageCenterBehaviour.Instance.AddListener<CodeSuccessfullyRedeemed>(handleCodeRedemptionSuccess);
        MessageCenterBehaviour.Instance.AddListener<CodeRedemptionFailure>(handleCodeRedemptionFailure);
	}

    public void Dispose()
    {
        codes.Clear();
        // Unregistering is skipped when the message center instance is null.
        if (MessageCenterBehaviour.Instance != null)
        {
            MessageCenterBehaviour.Instance.RemoveListener<CodeIsValid>(handleCodeValidationSuccess);
            MessageCenterBehaviour.Instance.RemoveListener<InvalidCode>(handleCodeValidationFailure);
            MessageCenterBehaviour.Instance.RemoveListener<CodeSuccessfullyRedeemed>(handleCodeRedemptionSuccess);
            MessageCenterBehaviour.Instance.RemoveListener<CodeRedemptionFailure>(handleCodeRedemptionFailure);
        }
    }

	public void Validate(RedeemableCode code)
	{
		// A code already in the map keeps its entry, so validating twice sends a second command
		// without a duplicate key.
		if (!codes.ContainsKey(QRCodeUtil.UnformatCode(code.QRCode)))
		{
			codes.Add(QRCodeUtil.UnformatCode(code.QRCode), code);
		}

		code.CurrentStatus = RedeemableCode.Status.Validating;
		string codeString = QRCodeUtil.FormatCode(code.QRCode);

		MessageCenterBehaviour.Instance.SendMessage(RedeemCodesCommands.ValidateCode(codeString));
	}

	private void handleCodeValidationSuccess(CodeIsValid msg)
	{
		RedeemableCode redeemableCode;
        codes.TryGetValue(QRCodeUtil.UnformatCode(msg.code), out redeemableCode);

        if (redeemableCode != null)
        {
		    // The first ID known to PieArchetypesManager wins; if none is known, productIndex
		    // stays 0 and the first ID is used. For example, [A, B] with only B known gives B. An
		    // empty list leaves ProductID unchanged, and new Guid throws on a malformed ID.
		    if (msg.products.Length > 0)
		    {
				int productIndex = 0;
				for (int i = 0; i < msg.products.Length; i++)
				{
					if(PieArchetypesManager.Instance.ContainsKey(new Guid(msg.products[i])))
					{
						productIndex = i;
						break;
					}
				}
				redeemableCode.ProductID = new Guid(msg.products[productIndex]);
		    }

			// Coupon group and product are set before the status, so StatusChanged listeners
			// already see them.
			redeemableCode.CouponGroup = msg.couponGroup;
			redeemableCode.CurrentStatus = RedeemableCode.Status.Valid;
        }
	}
    
	private void handleCodeValidationFailure(InvalidCode msg)
	{
        RedeemableCode redeemableCode;
        codes.TryGetValue(QRCodeUtil.UnformatCode(msg.code), out redeemableCode);

        if (redeemableCode != null)
        {
            redeemableCode.FailStatusReason = msg.reason;
            redeemableCode.CurrentStatus = RedeemableCode.Status.Invalid;
            codes.Remove(QRCodeUtil.UnformatCode(redeemableCode.QRCode));
        }
	}

	public void Redeem(RedeemableCode code)
	{
		if (!codes.ContainsKey(QRCodeUtil.UnformatCode(code.QRCode)))
		{
			codes.Add(QRCodeUtil.UnformatCode(code.QRCode), code);
		}

		code.CurrentStatus = RedeemableCode.Status.Redeeming;
		string codeString = QRCodeUtil.FormatCode(code.QRCode);

		MessageCenterBehaviour.Instance.SendMessage(RedeemCodesCommands.RedeemCode(codeString));
	}

	private void handleCodeRedemptionSuccess(CodeSuccessfullyRedeemed msg)
	{
		RedeemableCode code;
        codes.TryGetValue(QRCodeUtil.UnformatCode(msg.Code), out code);

		if (code != null)
        {
			// The status change and map removal happen inside the callback passed to Handle.
			ArchetypesManager.Instance.BaseArchetypes.Handle(archetypes => 
			{
				Archetype product = null; 
				if(code.ProductID.HasValue)
				{
					archetypes.TryGetValue(PieArchetypesManager.Instance.GetArchetypeID(code.ProductID.Value), out product);
				}

				// A wallet refresh is requested only when the code's product maps to a known base
				// archetype; the code is marked Redeemed either way.
				if (product != null)
				{
					MessageCenterBehaviour.Instance.SendSimpleMessage("GetWallet");
                }
				code.CurrentStatus = RedeemableCode.Status.Redeemed;
                codes.Remove(QRCodeUtil.UnformatCode(code.QRCode));
			});
		}
	}

	private void handleCodeRedemptionFailure(CodeRedemptionFailure msg)
	{
        RedeemableCode redeemableCode;
        codes.TryGetValue(QRCodeUtil.UnformatCode(msg.Code), out redeemableCode);
        
        if (redeemableCode != null)
        {
            redeemableCode.CurrentStatus = RedeemableCode.Status.RedeemedFailed;
            // The localizable error becomes plain text by cast, and selection is cleared so the
            // code is no longer picked for redemption.
            redeemableCode.FailStatusReason = (string)msg.Error;
            redeemableCode.SelectedToRedeem = false;
            codes.Remove(QRCodeUtil.UnformatCode(redeemableCode.QRCode));
        }
	}
}
