using System;
using JsonFx.Json;
using System.Text;
using solnerex.core.localization;

/// <summary>
/// The achievement class is for holding and sorting achievement data.  This contains all the information
/// except for an optional image-- that is handled by the asset bundle data.
/// </summary>
public class Achievement : IComparable {
    /// <summary>
    /// This should match the filename in the Assets/ImagePackages directory.  This becomes
    /// very important if you decide to rename an achievement image-- the lookup happens through
    /// the filename, so a rename could have implications.
    /// </summary>
    public static string BundleName = "AchievementIcons";

    /// <summary>
    /// CompareCategory sorts by these underlying numbers, NONE = 0 through Versus = 5, so
    /// reordering or inserting members changes the category sort order.
    /// </summary>
    public enum Categories {
        NONE = 0,
        TrainerChallenge,
        Tournament,
        General,
        Avatar,
        Versus
    }

    public enum AchievementTypes {
        UNDEFINED = 0,
        Binary,     // Earned if the value is 1,      locked if value is 0
        Progress,   // Earned if the value is unlock, locked if it's undefined,      inprogress if between
        Series,     // Earned if the value is unlock, locked if it's 0 or less,      inprogress if between
        Tiered      // Earned if the value is unlock, locked if it's undefined/null, inprogress if between
    }

    /// <summary>
    /// JsonFx reads and writes these JsonName keys, not the property names, so the keys must stay
    /// fixed while the properties can be renamed.
    /// </summary>
    [JsonName("achievementID")]
    public Guid AchievementID {
        get;
        set;
    }

    [JsonName("name")]
    public string Name {
        get;
        set;
    }

    [JsonName("title")]
    public LocalizableText Title {
        get;
        set;
    }

    [JsonName("description")]
    public LocalizableText Description {
        get;
        set;
    }

    [JsonName("category")]
    public Categories Category {
        get;
        set;
    }

    [JsonName("sortOrder")]
    public int SortOrder {
        get;
        set;
    }

    [JsonName("points")]
    public int Points {
        get;
        set;
    }

    [JsonName("xp")]
    public int XP {
        get;
        set;
    }

    [JsonName("achievementType")]
    public AchievementTypes Type {
        get;
        set;
    }

    [JsonName("achievementFamily")]
    public string Family {
        get;
        set;
    }

    /// <summary>
    /// This method is for making edits in the database look like edits that happend locally,
    /// so we don't have to give the browser a refresh.  It's possible we'll want to extend
    /// this to other places in the future.
    /// </summary>
    public void copyDataFrom(Achievement that) {

        // Only Name, Title, Description, SortOrder, Points and Category are copied; XP, Type and
        // Family keep this object's values. Mismatched IDs throw before anything is copied.
        if (AchievementID != that.AchievementID) {
            throw new Exception("You tried to duplicate values from one another to another, but their entity id's didn't match");
        }
        Name = that.Name;
        Title = that.Title;
        Description = that.Description;
        SortOrder = that.SortOrder;
        Points = that.Points;
        Category = that.Category;
    }

    /// <summary>
    /// CompareTo allows sorting using the Sort() method.  This sorts based on the SortOrder key.
    /// </summary>
    public int CompareTo(object obj) {
        // A null argument also fails the is-test, so it throws ArgumentException rather than
        // sorting first.
        if (obj is Achievement) {
            Achievement a = (Achievement)obj;
            return SortOrder.CompareTo(a.SortOrder);
        }

        throw new ArgumentException("object in sort compare is not an Achievement object");
    }

    /// <summary>
    /// This method is to help the sorting algorithm sort based on Title.
    /// </summary>
    public static int CompareTitle(Achievement x, Achievement y) {

        // A null Title throws NullReferenceException here.
        string xName = x.Title.DisplayText;
        string yName = y.Title.DisplayText;

        // Ordinal ignoring case: "Apple" and "apple" tie, and an unstable sort such as List.Sort
        // may then return them in either order unless CompareID breaks the tie.
        return string.Compare(xName, yName, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// This method is to help the sorting algorithm sort based on category.
    /// </summary>
    public static int CompareCategory(Achievement x, Achievement y) {
        return x.Category.CompareTo(y.Category);
    }

    /// <summary>
    /// This method is to help the sorting algorithm sort based on XP.
    /// </summary>
    public static int CompareXP(Achievement x, Achievement y) {
        return x.XP.CompareTo(y.XP);
    }

    /// <summary>
    /// This method is to help the sorting algorithm sort based on Points.
    /// </summary>
    public static int ComparePoints(Achievement x, Achievement y) {
        return x.Points.CompareTo(y.Points);
    }

    /// <summary>
    /// This method is to help the sorting algorithm sort based on Coins.
    /// </summary>
    public static int CompareCoins(Achievement x, Achievement y) {
        return 0;
    }

    /// <summary>
    /// This method isn't user exposed, but sometimes the old deck editor had a problem where
    /// it wouldn't sort achievements the same way all the time, so we had to add an ID based
    /// sort to make it more reliable.
    /// </summary>
    public static int CompareID(Achievement x, Achievement y) {
        // Distinct IDs never compare equal, so this gives a repeatable order where other keys tie.
        return x.AchievementID.CompareTo(y.AchievementID);
    }

    /// <summary>
    /// This method helps debugging.
    /// </summary>
    public string toString() {
        // 50 is only the starting capacity and the builder grows past it. The output is three
        // lines: ID, name, points.
        StringBuilder sb = new StringBuilder( 50 );
        sb.AppendLine( AchievementID.ToString() );
        sb.AppendLine( "Name: " + Name );
        sb.AppendLine( "Points: " + Convert.ToString(Points ));
        return sb.ToString();
    }
}
