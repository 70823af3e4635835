/*
 * This command queues a popup prefab with its data through the popup manager, and execute keeps
 * yielding each frame until the dialog closes. The close handler is attached to the data's
 * DialogModel before queueing. When it runs, it records in CanContinue whether the result was OK,
 * detaches itself and ends the wait. ForceDismiss calls the same handler directly and then
 * dequeues the popup.
 */
using System;
using System.Collections;
using solnerex.core.commands;
using solnerex.core.data.composition;
using pie.ui;

public class SpawnDialogOnClickCommand : Command
{
    private bool isActive = false;
    private bool canContinue = false;
    private string prefab = null;
    private DataComposition data = null;
    private SOLNEREXPopupData popupData = null;

    public SpawnDialogOnClickCommand(string prefab, DataComposition data)
    {
        this.prefab = prefab;
        this.data = data;
    }

    /// <summary>
    /// Copies only prefab and data, so the copy starts inactive, with CanContinue false and no
    /// popup.
    /// </summary>
    public SpawnDialogOnClickCommand(SpawnDialogOnClickCommand cmd)
    {
        prefab = cmd.prefab;
        data = cmd.data;
    }

    public bool CanContinue
    {
        get { return canContinue; }
    }

    protected override IEnumerator execute()
    {
        isActive = true;

        PopupManagerBehaviour pmb = GameManagers.GetMgr<PopupManagerBehaviour>();
        data.TryGetOne<DialogModel>().onCloseCallback += handleDismissed;
        popupData = pmb.EnqueuePopup(prefab, true, data);

        while (isActive)
        {
            yield return null;
        }
    }
    
    private void handleDismissed(object sender, EventArgs args)
    {
        var composition = sender as DataComposition;
        var dialogModel = composition.TryGetOne<DialogModel>();
        if (dialogModel.Result == DialogResult.OK)
        {
            canContinue = true;
        }
        else
        {
            canContinue = false;
        }
        composition.TryGetOne<DialogModel>().onCloseCallback -= handleDismissed;
        isActive = false;
    }

    public void ForceDismiss( DataComposition composition)
    {
        // Null args is fine here, because the handler reads only the sender.
        handleDismissed(composition, null);
        PopupManagerBehaviour pmb = GameManagers.GetMgr<PopupManagerBehaviour>();
        pmb.DequeuePopup(popupData);
    }
}
