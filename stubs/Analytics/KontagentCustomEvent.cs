// Stands in for the Kontagent analytics service's custom event: a name and three subtypes.
public class KontagentCustomEvent
{
	public readonly string Name;
	public readonly string Subtype1;
	public readonly string Subtype2;
	public readonly string Subtype3;

	public KontagentCustomEvent(string name, string subtype1, string subtype2, string subtype3)
	{
		Name = name;
		Subtype1 = subtype1;
		Subtype2 = subtype2;
		Subtype3 = subtype3;
	}

	public override string ToString()
	{
		return Name + "/" + Subtype1 + "/" + Subtype2 + "/" + Subtype3;
	}
}
