/*
 * Same seven members and values as KabbageFlavors, so an int cast maps one onto the other.
 */
namespace pie.code.pie.PieKabbage
{
	public enum PieKabbageFlavors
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
