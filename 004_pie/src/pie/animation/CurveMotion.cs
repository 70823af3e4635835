using solnerex.core.animation;
using solnerex.core.animation.paths;
using solnerex.core.data.composition;
using solnerex.core.debugging;
using solnerex.core.rendererManagement;
using solnerex.core.rendererManagement.configData;
using solnerex.core.util;
using pie.match.layout;
using pie.renderer.configData;
using playmat.code.cake.animation.moveTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace pie.animation
{

    /// <summary>
    /// CurveMotion plays a 3D curve that controls the position, rotation, and visibility of a card over a specified amount
    /// of time
    /// </summary>
    [RequireComponent(typeof(PathAnimator))]
    public class CurveMotion : MotionRequester
    {
        public Layer layer = pie.match.layout.Layer.GameplayAnimation;

        public bool paused; //Set this to use for pausing the animation from executing
        PathAnimator pathAnimator;
        Path path;
        PlayHead pathTime;
        PathVisibility pathVisibility;
        PathPlayAudio[] audios;
        Animation anim;

        IList<PathPlayAudio> played = new List<PathPlayAudio>();


        //------------------------------------------------------------------------------------------
        //  public
        //------------------------------------------------------------------------------------------

        /// <summary>
        /// Register this card animation
        /// </summary>
        public void Register()
        {
            register();
        }

        //------------------------------------------------------------------------------------------
        //  overrides
        //------------------------------------------------------------------------------------------
        public override bool Completed
        {
            // This is an exact comparison, so it is true only when PercentComplete returns exactly
            // 1f.
            get { return PercentComplete(Duration) == 1f; }
        }

        public override float Duration
        {
            // The path length scaled by SpeedMultiplier: a 2 s path with a multiplier of 1.5 lasts
            // 3 s.
            get { return pathAnimator.GetDuration() * SpeedMultiplier; }
        }

        public float AnimationLength
        {
            get { return pathAnimator.AnimationDistance; }
        }

        public Vector3 AnimationEndpoint
        {
            get
            {
                Vector3 scale;
                Quaternion rotation;
                Vector3 start, end;

                path.GetTransformAtTime(0, out start, out rotation, out scale);
                path.GetTransformAtTime(path.GetDuration(), out end, out rotation, out scale);

                // This is the displacement from the path's start to its end, not a world position.
                // Rotation and scale are discarded.
                return end - start;
            }
        }

        public float ElapsedTime
        {
            get
            {
                return elapsedTime;
            }
        }

        int currentFrame
        {
            // Frames count in unscaled path time: 30 fps on a 2 s path at 50% complete gives frame
            // 30. Without an Animation component this is always 0.
            get { return anim != null ? Mathf.RoundToInt(anim.clip.frameRate * pathAnimator.GetDuration() * PercentComplete(Duration)) : 0; }
        }

        protected override void awake()
        {
            base.awake();

            // Only PathAnimator is guaranteed by RequireComponent. Animation, PlayHead and
            // PathVisibility are null-checked where they are used.
            anim = GetComponent<Animation>();
            pathAnimator = GetComponent<PathAnimator>();
            path = GetComponent<Path>();
            pathTime = GetComponent<PlayHead>();
            pathVisibility = GetComponent<PathVisibility>();
            audios = GetComponents<PathPlayAudio>();
        }

        protected override void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards)
        {
            // short circuit if we're paused
            if (paused)
            {
                // Returning before any write or sound check leaves the card's configuration
                // untouched while paused.
                return;
            }

            if (pathAnimator == null || dataToAnimate == null)
            {
                throw new InvalidOperationException("Curve Motion was not initialized!");
            }

            // Get our data
            VisibilityConfiguration data = getConfig(cards, dataToAnimate);
            VisibilityConfiguration visConfig = data.TryGetOne<VisibilityConfiguration>();

            //Set our endpoint in case iTween changed it
            pathAnimator.EndTransform = visConfig.Transform;

            //Determine our current time in the animation path
            float currentTime = pathAnimator.GetDuration() * PercentComplete(Duration);

            //Update the PlayHead time if we are using it
            if (pathTime != null)
            {
                // PlayHead gets the same unscaled path time that the transform and visibility use.
                pathTime.PlaybackTime = currentTime;
            }
                

            //Set our GlobalTransform and Show based on our path
            visConfig.Transform = pathAnimator.GetTransformAtTime(currentTime);

            // if we have a path visibility component, we evaluate that to determine whether to show
            // otherwise we show always
            if (pathVisibility != null)
            {
                visConfig.Show = pathVisibility.GetVisibilityAtTime(currentTime);
            }
            else
            {
                visConfig.Show = true;
            }

            // reset MOZ logic
            MOZConfig mozConfig = data.TryGetOne<MOZConfig>();
            mozConfig.Type = MOZType.None;

            // only true if started
            if (started)
            {
                // trigger MoveConfig
                dataToAnimate.TryGetOne<MoveConfig>().InMotion = true;

                tryPlaySound();
            }
        }

        public override int Layer
        {
            get { return (int)layer; }
        }

        protected override void initialize()
        {
            // The path starts at origin, and its end is reset each update from the card's
            // transform.
            pathAnimator.StartTransform = origin;
        }

        public override void Play()
        {
            base.Play();
            
            // start
            tryPlaySound();

            // begin by setting MoveConfig as moving
            // MoveConfig.InMotion is the flag for render requesters to wait for this one to finish
            if (!dataToAnimate.Has<MoveConfig>())
            {
                // MoveConfig is added only when missing, so a repeated Play adds no second one.
                // updateCards reads it once the motion has started.
                dataToAnimate.Add(new MoveConfig());
            }
        }

        private void tryPlaySound()
        {
            // play sound
            foreach (PathPlayAudio pathPlayAudio in audios)
            {
                // The >= test still fires a sound whose frame was skipped. The played list limits
                // each PathPlayAudio to one play over this component's lifetime.
                if (currentFrame >= pathPlayAudio.PlayAtFrame && !played.Contains(pathPlayAudio))
                {
                    pathPlayAudio.PlaySound();
                    played.Add(pathPlayAudio);
                }
            }
        }
    }
}
