/*
 * Loads and plays a movie through a MediaPlayerCtrl on the same GameObject, offering each step
 * either as a coroutine started on this behaviour or as a Command built from the same iterator.
 * Loading picks a file extension by platform, runs LoadFromStreamingAssets with the caller's error
 * handler, and sets the loaded flag only on success. Playing and stopping act only on mobile
 * platforms, and playing does nothing until a load has succeeded, so Load must finish before Play
 * is called.
 */
using System.Collections;
using solnerex.core.commands;
using solnerex.core.errorInfo;
using solnerex.core.logging;
using solnerex.core.movie.commands;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace solnerex.core.movie.renderers {
    public class MovieRenderer : MonoBehaviour {
        
        [SerializeField]
        private Renderer renderer;
        
        /// <summary>
        /// Set false at the start of every load and true only when the load command reports
        /// success; play checks it first.
        /// </summary>
        private bool loaded;

	    private MediaPlayerCtrl _player;

        public Coroutine Load(string movie, IHandleErrorInfo errorHandler) {
            return StartCoroutine(load(movie, errorHandler));
        }

        public Command GetLoadCommand(string movie, IHandleErrorInfo errorHandler) {
            return load(movie, errorHandler).AsCommand();
        }
        
        public Coroutine Play(bool loop) {
            return StartCoroutine(play(loop));
        }

        public Command GetPlayCommand(bool loop) {
            return play(loop).AsCommand();
        }

        public void Stop() {
            stop();
        }

		/// <summary>
		/// Lazily cached; GetComponent runs again on each access while it still returns null.
		/// </summary>
		private MediaPlayerCtrl player {
			get {
				if (_player == null) {
					_player = GetComponent<MediaPlayerCtrl>();
				}
				return _player;
			}
		}

        private IEnumerator load(string movie, IHandleErrorInfo errorHandler) {
            loaded = false;
            string fileExtension = null;

            // Platforms not listed leave the extension null, so the load ends at once without
            // touching the player and loaded stays false. For example, movie "intro" becomes
            // "intro.mp4" on Android and "intro.ogv" on a Windows player.
            switch (Application.platform) {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                    fileExtension = ".mp4";
                    break;
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                    fileExtension = ".ogv";
                    break;
            }

            if (fileExtension != null) {
                var filePath = movie + fileExtension;

                var loadFromStreaming = new LoadFromStreamingAssets(this.player, filePath);

                // Waits on the command wrapped by OrHandleError with the caller's handler, then
                // reads the command's own status below.
                yield return loadFromStreaming
                    .OrHandleError(errorHandler);
            

                if (loadFromStreaming.Status().Succeeded) {
                    loaded = true;
                } else {
                    Debug.LogError("Could not load movie: " + filePath);
                }
            }
        }

        /// <summary>
        /// Acts only on mobile. It finishes once the player's state leaves PLAYING and PAUSED, an
        /// error included.
        /// </summary>
        private IEnumerator play(bool loop) {
            if (loaded) {
                if (Application.isMobilePlatform) {
                    // Playback starts only from READY or PLAYING; any other state, or no player
                    // component, only logs a warning and the coroutine ends.
                    if (player == null || 
					    (player.GetCurrentState() != MediaPlayerCtrl.MEDIAPLAYER_STATE.READY && player.GetCurrentState() != MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING)) {
                        Debug.LogWarning("Movie not loaded.");
                    } else {
                    	player.Play();

                        // Skips frames while the player still reports READY, because the loop
                        // below treats READY as its default case and would otherwise end at once.
                        while(player.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.READY) {
                            yield return null;
                        }

                        bool playing = true;
                        while (playing) {
                            var state = player.GetCurrentState();
                            switch (state) {
                                case MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING:
                                case MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED:
                                    break;
                                case MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR:
                                default:
                                    playing = false;
                                    break;
                            }
                            
                            if (playing) {
                                yield return null;
                            }
                        }
                    }                    
                }
            }
        }
        
        private void stop() {            
            // Off mobile platforms stopping does nothing, matching play, which also acts only on
            // mobile.
            if (Application.isMobilePlatform) {
                if (player != null) {
                    player.Stop();
                }
            }
        }
    }
}
