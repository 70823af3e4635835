using System.Collections;
using solnerex.core.commands;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens a scene through the engine's SceneManager.
/// </summary>
public class PieGatedGotoScene : Command
{
	private readonly string scene;

	public PieGatedGotoScene(string scene)
	{
		this.scene = scene;
	}

	protected override IEnumerator execute()
	{
		SceneManager.LoadScene(scene);
		yield break;
	}
}
