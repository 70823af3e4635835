/*
 * Forwards clicks on this child object to the root item renderer as an OnClick notification.
 */
using UnityEngine;

public class UnivItemRendererChildClickResponder : MonoBehaviour
{
    public GameObject RootUnivItemRendererGO;

    void OnClick()
    {
        UICamera.Notify(RootUnivItemRendererGO, "OnClick", null);
    }
}
