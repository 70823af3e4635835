using solnerex.core.layout.screen;
using UnityEngine;
using Anchor = solnerex.core.layout.screen.RectAlignmentAnchor.Anchor;

namespace solnerex.core.ui.tooltips {
    public partial class DefaultTooltipPositioner {
        /// <summary>
        /// Places the tooltip's screen rect beside screenRect on the anchor's side, PaddingInches
        /// away, lined up with the anchor's edge. boundsCenter is the center of that rect.
        /// </summary>
        void getScreenInfo(ScreenRect screenRect, Anchor anchor, MonoBounds tooltipBounds, Bounds tooltipScreenBounds,
                float distance, out Vector2 boundsCenter, out ScreenRect boundsRect) {
            float   padding = PaddingInches * Screen.dpi;
            Vector2 half    = tooltipScreenBounds.size * .5f;
            bool    right   = anchor == Anchor.RightTop || anchor == Anchor.RightCenter || anchor == Anchor.RightBottom;
            float   x       = right ? screenRect.Right + padding + half.x : screenRect.Left - padding - half.x;
            float   y       = (screenRect.Top + screenRect.Bottom) * .5f;
            if (anchor == Anchor.RightTop || anchor == Anchor.LeftTop) {
                y = screenRect.Top - half.y;
            }
            else if (anchor == Anchor.RightBottom || anchor == Anchor.LeftBottom) {
                y = screenRect.Bottom + half.y;
            }
            boundsCenter = new Vector2(x, y);
            boundsRect   = new ScreenRect(x - half.x, y - half.y, x + half.x, y + half.y);
        }
    }
}
