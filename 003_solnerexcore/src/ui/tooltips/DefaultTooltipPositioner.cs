/*
 * Places a tooltip beside its source on screen and returns that spot in world space. GetPosition
 * takes the source's largest visible screen rect and picks a preferred and a fallback anchor from
 * Horizontal and Vertical. It tries the preferred side and switches to the other side when the
 * result crosses the left or right screen border. It then clamps the center inside the borders and
 * projects it back at the borders' distance from the camera.
 */
using System;
using solnerex.core.camera;
using solnerex.core.layout.screen;
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;

namespace solnerex.core.ui.tooltips {
    [System.Obsolete("This has been moved to core.")]
    public partial class DefaultTooltipPositioner {
        readonly MonoScreenBorders borders;
        readonly Transform         parent;

        public enum HorizontalBehaviour {
            PreferRight,
            PreferLeft
        }

        public DefaultTooltipPositioner(MonoScreenBorders borders, Transform parent) {
            this.borders = borders;
            this.parent  = parent;
        }

        public float             PaddingInches { get; set; }
        public HorizontalBehaviour Horizontal   { get; set; }

        public VerticalBehaviour Vertical { get; set; }

        public enum VerticalBehaviour {
            Center,
            AlignTopEdges,
            AlignBottomEdges
        }

        public Vector3 GetPosition(ITooltipSource source, MonoBounds tooltipBounds) {
            ScreenRect screenRect = source.Bounds.GetLargestVisibleScreenRect();
            // The camera-to-borders distance serves as the depth for ScreenToWorldPoint at the
            // end.
            float distance        = Math.Abs(Vector3.Distance(borders.transform.position, borders.Camera.transform.position));

            Bounds tooltipScreenBounds = getScreenBounds(borders.Camera, tooltipBounds);

            Vector2     boundsCenter;
            ScreenRect  boundsRect;
            RectAlignmentAnchor.Anchor preferredAnchor;
            RectAlignmentAnchor.Anchor fallbackAnchor;
            getAnchors(out preferredAnchor, out fallbackAnchor);
            
            getScreenInfo(screenRect, preferredAnchor, tooltipBounds, tooltipScreenBounds, distance, out boundsCenter, out boundsRect);

            // Only horizontal overflow triggers the fallback; the fallback's result is kept even
            // if it also overflows, and vertical overflow is left to the clamp below.
            if (boundsRect.Right > borders.Rect.Right || boundsRect.Left < borders.Rect.Left) {
                getScreenInfo(screenRect, fallbackAnchor, tooltipBounds, tooltipScreenBounds, distance, out boundsCenter, out boundsRect);
            }

            boundsCenter = CameraUtil.PositionWithinScreenRect(borders.Rect, tooltipScreenBounds.size, boundsCenter);
            return borders.Camera.ScreenToWorldPoint(new Vector3(boundsCenter.x, boundsCenter.y, distance));
        }

        /// <summary>
        /// The fallback is always the mirror image across the source, keeping the vertical choice.
        /// Example: PreferLeft with AlignBottomEdges gives LeftBottom, then RightBottom. Center,
        /// like any value not listed, uses the default branch.
        /// </summary>
        void getAnchors(
            out RectAlignmentAnchor.Anchor preferred,
            out RectAlignmentAnchor.Anchor fallback) {
            if (Horizontal == HorizontalBehaviour.PreferRight) {
                switch (Vertical) {
                    case VerticalBehaviour.AlignTopEdges:
                        preferred = RectAlignmentAnchor.Anchor.RightTop;
                        fallback  = RectAlignmentAnchor.Anchor.LeftTop;
                        break;
                    
                    case VerticalBehaviour.AlignBottomEdges:
                        preferred = RectAlignmentAnchor.Anchor.RightBottom;
                        fallback  = RectAlignmentAnchor.Anchor.LeftBottom;
                        break;
                     
                    default:
                        preferred = RectAlignmentAnchor.Anchor.RightCenter;
                        fallback  = RectAlignmentAnchor.Anchor.LeftCenter;
                        break;
                }
            }
            else {
                switch (Vertical) {
                    case VerticalBehaviour.AlignTopEdges:
                        preferred = RectAlignmentAnchor.Anchor.LeftTop;
                        fallback  = RectAlignmentAnchor.Anchor.RightTop;
                        break;
                    
                    case VerticalBehaviour.AlignBottomEdges:
                        preferred = RectAlignmentAnchor.Anchor.LeftBottom;
                        fallback  = RectAlignmentAnchor.Anchor.RightBottom;
                        break;
                     
                    default:
                        preferred = RectAlignmentAnchor.Anchor.LeftCenter;
                        fallback  = RectAlignmentAnchor.Anchor.RightCenter;
                        break;
                }
            }
        }

        /// <summary>
        /// Tooltip bounds are in the parent's local space: corners go through TransformPoint to
        /// world, then to screen, and the center is made relative to the parent's own screen
        /// position. Example in x and y: corners at screen (100,50) and (300,150) with the parent
        /// at (150,100) give size (200,100) and center (50,0).
        /// </summary>
        Bounds getScreenBounds(Camera camera, Bounds bounds) {
            Vector3 screenMin = camera.WorldToScreenPoint(parent.TransformPoint(bounds.min));
            Vector3 screenMax = camera.WorldToScreenPoint(parent.TransformPoint(bounds.max));
            Vector3 screenPos = camera.WorldToScreenPoint(parent.position);
            Vector3 size      = (screenMax - screenMin).Abs();
            Vector3 center    = (screenMax + screenMin) * .5f - screenPos;
            
            return new Bounds(center, size);
        }
    }
}
