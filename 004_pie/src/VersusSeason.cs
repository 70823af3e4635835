/// <summary>
/// A versus season as the server sends it; the client reads none of its fields.
/// </summary>
public class VersusSeason
{
}
