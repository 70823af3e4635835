/*
 * Moves one card from a given start transform toward the transform the renderer currently holds
 * for it, easing over a set duration. Play stores the entity, start transform and duration, and
 * records the start time. Each updateCards call then writes the blended transform and the show
 * flag into the card's configuration. Once the eased move reaches its end, the component destroys
 * its own GameObject.
 */
using solnerex.core.data.composition;
using System.Collections.Generic;
using UnityEngine;
using solnerex.core.rendererManagement;
using playmat.code.cake.components;
using pie.match.layout;
using solnerex.core.animation;
using solnerex.core.math;

using System;
using pie.renderer.staticCards;
using solnerex.core.debugging;
using solnerex.core.rendererManagement.configData;
using pie.renderer.configData.movement;

public class CardMove : RenderRequester
{
    GlobalTransform startTransform;
    float startTime;
	float duration;

	[SerializeField]
	bool showCards = true;

	DataComposition entity;

	public override int Layer { get { return (int)pie.match.layout.Layer.GameplayAnimation; } }

	protected override void start()
    {
		register();
    }

    public void Play(DataComposition entity, GlobalTransform start, float duration)
    {
		if (entity == null)
		{
			throw new ArgumentNullException("Entity may not be null.");
		}

		Start();
		this.entity = entity;
        startTransform = start;
        this.duration = duration;
        startTime = Time.time;
    }

    protected override void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards)
    {
        if (entity != null)
        {
            // The fraction is clamped so it stays between 0 and 1 after the duration has passed;
            // with a duration of 2 and 0.5 s elapsed it is 0.25.
            float fraction = Mathf.Clamp01( (Time.time - startTime) / duration);

            GlobalTransform end = getEndPoint(cards, entity);

            var easingFunction = iTween.GetEasingFunction(iTween.EaseType.easeInOutSine);

            // Ease-in-out sine maps 0.25 to about 0.15 and 0.5 to 0.5, so the card starts and
            // stops slowly.
            float adjustedFraction = easingFunction(0f, 1f, fraction);
            
            GlobalTransform output = GlobalTransform.Lerp(startTransform, end, adjustedFraction);

            VisibilityConfiguration config = getConfig(cards, entity);
            VisibilityConfiguration visConfig = config.TryGetOne<VisibilityConfiguration>();

            visConfig.Transform = output;
			visConfig.Show = showCards;

            // The final transform is written before the object is destroyed, so the card ends
            // exactly on the end point.
            if(fraction >= 1f)
            {
                GameObject.Destroy(this.gameObject);
            }
        }
        else
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    GlobalTransform getEndPoint(IDictionary<DataComposition, VisibilityConfiguration> cards, DataComposition entity)
    {
        // Falls back to the start transform when the renderer has no entry for the entity, which
        // leaves the card where it began.
        GlobalTransform transform = startTransform;
        if (cards.ContainsKey(entity))
        {
            transform = cards[entity].TryGetOne<VisibilityConfiguration>().Transform;
        }

        return transform;
    }
}
