namespace pie.code.pie.core.utils
{
    /// <summary>
    /// A posted trade lot.
    /// </summary>
    public class Lot
    {
    }
}
