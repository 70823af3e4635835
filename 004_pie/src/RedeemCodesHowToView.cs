/*
 * Fills the six labels of a redeem-codes help panel with localized text on Start. Each label is
 * found by a fixed child path under this transform on first use and then cached. A label is looked
 * up again if the cached object no longer exists.
 */
using UnityEngine;

public class RedeemCodesHowToView : MonoBehaviour
{
    private ITextRenderer _header;
    /// <summary>
    /// GetMonoInterfaceByPathOrThrow throws when the path has no ITextRenderer, so every label path
    /// must exist before Start runs.
    /// </summary>
    private ITextRenderer header
    {
        get
        {
            // Reuses the cached renderer only while GameObjectUtil.Exists reports it; otherwise
            // the path is searched again and the result is cached.
            if (GameObjectUtil.Exists(_header))
            {
                return _header;
            }
            
            // The assignment's result is returned, so the first lookup both caches and answers.
            return _header = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/header");
        }
    }

    private ITextRenderer _body;
    private ITextRenderer body
    {
        get
        {
            if (GameObjectUtil.Exists(_body))
            {
                return _body;
            }
            
            return _body = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/body");
        }
    }

    private ITextRenderer _qrHeader;
    private ITextRenderer qrHeader
    {
        get
        {
            if (GameObjectUtil.Exists(_qrHeader))
            {
                return _qrHeader;
            }
            
            return _qrHeader = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/qrHeader");
        }
    }

    private ITextRenderer _qrBody;
    private ITextRenderer qrBody
    {
        get
        {
            if (GameObjectUtil.Exists(_qrBody))
            {
                return _qrBody;
            }
            
            return _qrBody = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/qrBody");
        }
    }


    private ITextRenderer _manualHeader;
    private ITextRenderer manualHeader
    {
        get
        {
            if (GameObjectUtil.Exists(_manualHeader))
            {
                return _manualHeader;
            }
            
            return _manualHeader = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/manualHeader");
        }
    }

    private ITextRenderer _manualBody;
    private ITextRenderer manualBody
    {
        get
        {
            if (GameObjectUtil.Exists(_manualBody))
            {
                return _manualBody;
            }
            
            return _manualBody = GameObjectUtil.GetMonoInterfaceByPathOrThrow<ITextRenderer>(this.transform, "text/manualBody");
        }
    }

    // Use this for initialization
    void Start()
    {
        // Sets the header and body, then the QR reader pair, then the manual entry pair; the first
        // missing child path throws and leaves the later labels unset.
        header.Text = L.LT("shop.redeemcodes.howto");
        body.Text = L.LT("shop.redeemcodes.twoways");
        qrHeader.Text = L.LT("shop.redeemcodes.qrreader");
        qrBody.Text = L.LT("shop.redeemcodes.qrreader.explanation");
        manualHeader.Text = L.LT("shop.redeemcodes.manualentry");
        manualBody.Text = L.LT("shop.redeemcodes.manualentry.explanation");
    }
}
