/*
 * Confirm button for a trade dialog. It stays disabled until a public trade model has an
 * expiration type; on click it creates the lot, logs a Trade analytics event and closes the popup.
 */
using UnityEngine;
using solnerex.core.chat.serialization;
using solnerex.core.attribute;

public class ConfirmTradeDialogButtonBehaviour : MonoBehaviour
{
	CreateTradeModel model;
	bool isPrivateTrade = false;

    void Start()
    {
		// The as-cast yields null when the stored model is a private trade model, and OnClick uses
		// that null to take the private path.
		model = GameManagers.GetMgr<SOLNEREXDataManager>().Get("CreateTradeModel") as CreatePublicTradeModel;

		if(model != null && model.ExpirationTypeExplicit == OfferPostType.Unknown)
		{
			GetComponent<UIImageButton>().isEnabled = false;
		}
    }

	void Update()
	{
		if(model != null && model.ExpirationTypeExplicit != OfferPostType.Unknown)
		{
			GetComponent<UIImageButton>().isEnabled = true;
		}
	}

    void OnClick()
	{
		if(model != null)
		{
			model.CreateLot();
		}
		else
		{
			model = GameManagers.GetMgr<SOLNEREXDataManager>().Get("CreateTradeModel") as CreatePrivateTradeModel;
			isPrivateTrade = true;
			model.CreateLot();
		}

        GameManagers.GetMgr<KontagentManager>().LogKontagentMessage(new KontagentCustomEvent("Trade", (!isPrivateTrade ? "Public" : "Private") , model.GetExpirationTypeString(), "CreateOffer"));
		
		GameManagers.GetMgr<PopupManagerBehaviour>().DequeuePopup(this.transform);
	}
}
