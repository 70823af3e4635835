/*
 * Seven flavors, Fizzle (0) to Unqiue (6); same members as PieKabbageFlavors, but a separate type
 * needing a cast to convert.
 */
namespace pie.code.pie.PieKabbage
{
	public enum KabbageFlavors
	{
		Fizzle,
		Light,
		Medium,
		Hard,
		Bench,
		Group,
		Unqiue
	}
}
