/*
 * When executed, this command checks each frame until the active scene is named Playmat, then
 * sends a player-ready message for the stored game and account IDs.
 */
using solnerex.core;
using solnerex.core.account;
using solnerex.core.commands;
using solnerex.core.match;
using pie.net;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerReadyCommand : Command
{
	private GameID gameID;
	private AccountID accountID;

	public PlayerReadyCommand(GameID gameId, AccountID accountId)
	{
		this.gameID = gameId;
		this.accountID = accountId;
	}

	protected override IEnumerator execute()
	{
		while (SceneManager.GetActiveScene().name != "Playmat")
		{
			yield return null;
		}
		MessageCenterBehaviour.Instance.SendMessage(PlaymatMessages.PlayerReady(gameID, accountID));
	}
}
