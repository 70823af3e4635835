/*
 * Forwards session network messages that implement IGameMessage to the game message queue and
 * drops the rest; the subscription starts in Start and ends in OnDestroy.
 */
namespace solnerex.core.match.messages {
  using core.match;
  using session;
  using UnityEngine;
  using messages;

  public class GameMessageListener : MonoBehaviour {
    GameMessageQueue queue;
    SessionProvider sessionProvider;

    void Start() {
      queue = GameMessageQueue.Find();
      sessionProvider = SessionProvider.Find();
      sessionProvider.AddListener<NetworkMessageEvent>(handleMessage);
    }

    void OnDestroy() {
      // Null when Start never ran, so there is nothing to unsubscribe.
      if (sessionProvider != null) {
        sessionProvider.RemoveListener<NetworkMessageEvent>(handleMessage);
      }
    }

    void handleMessage(NetworkMessageEvent message) {
      var gameMessage = message as IGameMessage;
      if (gameMessage != null) {
        queue.Enqueue(gameMessage);
      }
    }
  }
}
