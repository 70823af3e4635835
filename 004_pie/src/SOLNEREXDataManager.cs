using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's models, each registered under its name.
/// </summary>
public class SOLNEREXDataManager : MonoBehaviour
{
	private readonly Dictionary<string, object> models = new Dictionary<string, object>();

	/// <summary>
	/// Null when no model has that name.
	/// </summary>
	public object Get(string name)
	{
		object model;
		models.TryGetValue(name, out model);
		return model;
	}

	public void Set(string name, object model)
	{
		models[name] = model;
	}
}
