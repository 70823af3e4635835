/*
 * Pins a group of cards to anchor transforms, pairing the i-th card with the i-th anchor.
 * SetContents records the cards and a snapshot of their current transforms. While reporting is on,
 * each updateCards call blends every card between its anchor and its snapshot and shows the card
 * only if its anchor is active. It also scales the card's pip children and clears the card as a
 * drag target. MecanimFinished marks the group complete and destroys it.
 */
using solnerex.core;
using solnerex.core.rendererManagement;
using playmat.code.cake.components;
using playmat.code.cake.util;
using pie.match.layout;
using System.Collections.Generic;
using solnerex.core.match;
using solnerex.core.data.composition;
using solnerex.core.rendererManagement.configData;
using UnityEngine;

public class GroupAnimator : RenderRequester
{
	public Layer layer = pie.match.layout.Layer.GameplayAnimation;

	[SerializeField]
	float transformBlend;

	[SerializeField]
	List<Transform> anchors = new List<Transform>();

	[SerializeField]
	float attachmentScale = 1.0f;

	PieClickAndDragPile clickAndDrag;
	List<EntityComponent> contents = new List<EntityComponent>();
	List<GlobalTransform> initialTransforms = new List<GlobalTransform>();
	List<EntityComponent> pips = new List<EntityComponent>();
	bool complete;

	bool reporting = true;

	public bool Completed
	{
		get { return this.complete; }
	}

	// used to add cards in code where they're not attached in prefabs via inspector
	public void SetContents(params EntityComponent[] contents)
	{
		this.contents.Clear();
		this.contents.AddRange(contents);

		this.initialTransforms.Clear();
		// Every card passed in must have an entry in this dictionary, or the indexer throws
		// KeyNotFoundException.
		IDictionary<DataComposition, VisibilityConfiguration> cards = Finder.FindOrThrow<PlaymatProvider>().view.rendererManager.GetCards(int.MaxValue);
		foreach (EntityComponent content in contents)
		{
			this.initialTransforms.Add(cards[content].TryGetOne<VisibilityConfiguration>().Transform);
		}
	}

	protected override void awake()
	{
		base.awake();
		register();
	}

	private void MecanimFinished()
	{
		complete = true;
		Destroy(gameObject);
	}

	public void StopReporting()
	{
		reporting = false;
	}

	protected override void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards)
	{
		if (reporting)
		{
			// Only as many cards are moved as all three lists can cover; any extra entries in a
			// longer list are ignored.
			for (int i = 0; i < anchors.Count && i < contents.Count && i < initialTransforms.Count; ++i)
			{
				VisibilityConfiguration data = getConfig(cards, contents[i]);
				VisibilityConfiguration visibility = data.TryGetOne<VisibilityConfiguration>();

				// Below 0.1 the snapshot is refreshed from the card's current transform on every
				// call, so the far end of the blend follows the card instead of staying fixed.
				if (transformBlend < 0.1f)
				{
					initialTransforms[i] = visibility.Transform;
				}
				
				GlobalTransform transform = initialTransforms[i];
				// A blend of 0 puts the card exactly on its anchor and a blend of 1 on the
				// snapshot; with blend 0.25, the anchor at x 0 and the snapshot at x 8, the card
				// sits at x 2.
				transform.position = Vector3.Lerp(anchors[i].position, transform.position, transformBlend);
				transform.rotation = Quaternion.Slerp(anchors[i].rotation, transform.rotation, transformBlend); 
				transform.scale = Vector3.Lerp(anchors[i].lossyScale, transform.scale, transformBlend);
				visibility.Transform = transform;

				UpdatePipScale(contents[i], attachmentScale, cards);

				visibility.Show = anchors[i].gameObject.activeSelf;

				// The drag pile is looked up on first use and kept for later calls.
				if (clickAndDrag == null)
				{
					clickAndDrag = Finder.FindOrThrow<PieClickAndDragPile>();
				}
				clickAndDrag.ClearDragTarget(contents[i]);
			}
		}
	}

	public void UpdatePipScale(EntityComponent card, float scale, IDictionary<DataComposition, VisibilityConfiguration> cards)
	{
		// The shared list is emptied so that each card collects only its own pips.
		pips.Clear();

		GetPipChildren(card, pips);
		foreach (EntityComponent pip in pips)
		{
			// Taken by ref so the multiplication changes the stored transform itself; a scale of 1
			// leaves the pips unchanged.
			ref GlobalTransform transform = ref getConfig(cards, pip).TryGetOne<VisibilityConfiguration>().Transform;
			transform.scale *= scale;
		}
	}

	/// <summary> 
	/// The rule is that PIP children are everything you recursively get until an entity that IsDaldedor
	/// </summary>
	private void GetPipChildren(EntityComponent parent, List<EntityComponent> children)
	{
		// A child that IsDaldedor is descended into but not added. Any other child is added, and
		// its own children are not visited.
		foreach (EntityComponent child in parent.Children)
		{
			if (child.IsDaldedor())
			{
				GetPipChildren(child, children);
			}
			else
			{
				children.Add(child);
			}
		}
	}

	public override int Layer
	{
		get { return (int)layer; }
	}
}
