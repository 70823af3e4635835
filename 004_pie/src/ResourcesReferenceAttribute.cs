using System;

/// <summary>
/// Marks a string field that holds a Resources path.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ResourcesReferenceAttribute : Attribute
{
}
