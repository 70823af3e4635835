/*
 * Reports which ITooltipSource lies under the pointer, how long it has been there, and a version
 * that changes with it. Press start and end events from InputManager track a single touch. The
 * public getters call updateTooltip, which works at most once per frame. It picks the cursor when
 * nothing is pressed, or else the active touch's down sample, and looks the source up again only
 * when that sample changes. Start must run before any getter, as it fetches the InputManager.
 */
using System;
using solnerex.core.events;
using solnerex.core.input;
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;

namespace solnerex.core.ui.tooltips {
    [System.Obsolete("This has been moved to core. Click the button below to change it to the new version.")]
    public class InputManagerTooltipProcessor : MonoBehaviour, ITooltipPressProcessor {
        InputManager       input;
        float              tooltipAge;
        ITooltipSource     currentTooltip;
        TouchPress         activeTouch;
        InputSample?       currentSample;
        InputSample        cachedSample;
        /// <summary>
        /// NaN means no tooltip is showing; a lastUpdated of -1 never equals a frame count, so the
        /// first call does the update.
        /// </summary>
        float              tooltipStartRealtime = float.NaN;
        bool            dirty;
        int             lastUpdated = -1;
        ulong           version     = 1;

        void Start() {
            input = InputManager.Find();
            input.AddListener<PressStartedEvent>(handlePressStart);
            input.AddListener<PressEndedEvent>(handlePressEnd);
            Debug.LogWarning("InputManagerTooltipProcessor is obsolete. Use EventManagerTooltipProcessor instead.", this);
        }

        void OnDestroy() {
            input.RemoveListener<PressStartedEvent>(handlePressStart);
            input.RemoveListener<PressEndedEvent>(handlePressEnd);
        }

        public float TooltipAge {
            get {
                updateTooltip();
                return tooltipAge;
            }
        }

        public Boolean TooltipIsTouch {
            get {
                updateTooltip();
                return currentTooltip != null && activeTouch != null; 
            }
        }

        public ITooltipSource CurrentTooltip {
            get {
                updateTooltip();
                return currentTooltip;
            }
        }

        void updateTooltip() {
            if ( lastUpdated != Time.frameCount ) {
                lastUpdated = Time.frameCount;
                
                // The cursor is used only while no press is held, so any held press hides cursor
                // tooltips in favour of the active touch, if there is one.
                if (input.Cursor != null && input.Presses.Count == 0) {
                    currentSample = input.Cursor;
                }
                else if ( activeTouch != null ) {
                    currentSample = activeTouch.Down;
                }
                else {
                    currentSample = null;
                }
            
                if (currentSample != null) {
                    // Comparing with the last sample skips the lookup when the pointer has not
                    // moved; the start time only resets when the source itself changes.
                    if (cachedSample != currentSample.Value) {
                        cachedSample = currentSample.Value;
                        ITooltipSource newTooltip = GameObjectUtil.GetInterfaceFromSample<ITooltipSource>(currentSample.Value);
                        if ( currentTooltip != newTooltip ) {
                            currentTooltip = newTooltip;
                        
                            if ( currentTooltip != null ) {
                                tooltipStartRealtime = Time.realtimeSinceStartup;
                            }
                            else {
                                tooltipStartRealtime = float.NaN;
                            }
                            markDirty();
                        }
                    }
                }
                else if ( currentTooltip != null ) {
                    currentTooltip = null;
                    // Forgets the sample, so the same cursor looks the source up again after a press.
                    cachedSample = default(InputSample);
                    tooltipStartRealtime = float.NaN;
                    markDirty();
                }
                
                // While a tooltip shows, every update marks dirty, so Version advances each frame
                // it is read as the age grows.
                if (float.IsNaN(tooltipStartRealtime)) {
                    tooltipAge = 0;
                }
                else {
                    markDirty();
                    tooltipAge = Time.realtimeSinceStartup - tooltipStartRealtime;
                }
            }
        }

        /// <summary>
        /// Only a lone touch press counts; a second press, or a press that is not a TouchPress,
        /// clears it, and so does any press ending.
        /// </summary>
        void handlePressStart(PressStartedEvent evt) {
            if ( input.Presses.Count != 1 ) {
                activeTouch = null;
            }
            else {
                activeTouch = evt.Press as TouchPress;
            }
        }
        void handlePressEnd(PressEndedEvent evt) {
            activeTouch = null;
        }

        void markDirty() {
            dirty = true;
        }
        
        /// <summary>
        /// Several changes within one update collapse into a single increment, applied when Version
        /// is read.
        /// </summary>
        public ulong Version {
            get {
                updateTooltip();
                if (dirty) {
                    dirty = false;
                    version++;
                }
                return version;
            }
        }

        solnerex.core.ui.ugui.tooltips.ITooltipSource solnerex.core.ui.ugui.tooltips.ITooltipPressProcessor.CurrentTooltip {
            get { return CurrentTooltip; }
        }
    }
}
