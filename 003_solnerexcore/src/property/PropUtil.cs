using System.Reflection;

namespace solnerex.core.property
{
	/// <summary>
	/// Helpers for objects that hold property fields.
	/// </summary>
	public static class PropUtil
	{
		/// <summary>
		/// Raises ValueChange on each property field of owner, in field order, as if each had just been
		/// set to the value it holds.
		/// </summary>
		public static void RaiseAllValueChange(object owner, object sender)
		{
			foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(property<>))
					field.FieldType.GetMethod("RaiseValueChange").Invoke(field.GetValue(owner), new[] { sender });
			}
		}
	}
}
