/*
 * Carries an Achievement along with the dialog data held by the base model; the second constructor
 * passes title, message and button labels to that base.
 */
using System.Collections.Generic;

public class AchievementPopupModel : SOLNEREXDialogModel
{
    public readonly Achievement Achievement;

    public AchievementPopupModel(Achievement achievement)
    {
        this.Achievement = achievement;
    }

    public AchievementPopupModel(Achievement achievement, string title, string message, IList<string> buttons)
        : base(title, message, buttons)
    {
        this.Achievement = achievement;
    }
}
