/*
 * Starts loading a file into a media player and, run as a command coroutine, checks the player's
 * state once per frame until it leaves NOT_READY. READY ends the command with no error. ERROR
 * records an error status, which callers read through Status() after the command finishes. Any
 * other state ends the command without changing the status.
 */
using System.Collections;
using solnerex.core.commands;
using solnerex.core.errorInfo;
using UnityEngine;

namespace solnerex.core.movie.commands {
    public class LoadFromStreamingAssets : Command, IFailable {
        
        private const int LOADING_ERROR_WWW_PREFIX = 3400000;
        private const int LOADING_ERROR_INVALID_ASSET = 2900010;
        private const int LOADING_ERROR_NO_RESPONSE = 2900020;

        private readonly string filePath;		

		private readonly MediaPlayerCtrl player;

        /// <summary>
        /// Stays NONE unless the player reports ERROR, so read it only after execute has finished.
        /// </summary>
        private ErrorInfo status = ErrorInfo.NONE;

	    public LoadFromStreamingAssets(string filePath) {
		    this.filePath = filePath;
	    }

	    public LoadFromStreamingAssets(MediaPlayerCtrl player, string filePath) : this(filePath) {
		    this.player = player;
	    }

	    protected override IEnumerator execute() {		    
			player.Load(filePath);

			bool waiting = true;

			while (waiting) {
				switch (player.GetCurrentState()) {
					case MediaPlayerCtrl.MEDIAPLAYER_STATE.NOT_READY:
						break;
					case MediaPlayerCtrl.MEDIAPLAYER_STATE.READY:
						waiting = false;
						break;
					case MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR:
						waiting = false;
						status = new ErrorInfo {Code = LOADING_ERROR_WWW_PREFIX};
						break;
					default:
						waiting = false;
						break;
				}
				
				if (waiting) {
					yield return null;
				}
			}
		}		
		
        public ErrorInfo Status() {
            return status;
        }
    }
}
