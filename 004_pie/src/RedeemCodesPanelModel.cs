/// <summary>
/// Empty model with no state; it only satisfies IModel.
/// </summary>
public class RedeemCodesPanelModel : IModel
{
    public RedeemCodesPanelModel()
    {}
}
