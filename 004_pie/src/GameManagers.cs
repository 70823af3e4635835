using UnityEngine;

/// <summary>
/// Finds the game's managers; each is a component of the scene, found by its type.
/// </summary>
public class GameManagers
{
	private static readonly GameManagers instance = new GameManagers();

	public static GameManagers Get()
	{
		return instance;
	}

	public static T GetMgr<T>() where T : Object
	{
		return solnerex.core.Finder.FindOrThrow<T>();
	}

	public T GetManager<T>() where T : Object
	{
		return GetMgr<T>();
	}
}
