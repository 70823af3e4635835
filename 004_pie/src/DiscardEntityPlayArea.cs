/*
 * Lays out a list of entities in a LayoutArea and, on each render update, fills each entity's
 * visibility config from its slot. Add and Remove calls change the list and call setSlots, which
 * gives the area one bounds entry per slot. updateCards reruns setSlots and reads area.Transforms.
 * It then picks each entity's slot from its list index or its stored position, reassigns
 * out-of-range slots through managedSlots, and writes the world transform, the rotation, the show
 * flag, the MOZ type and the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using solnerex.core.data;
using solnerex.core.data.composition;
using solnerex.core.data.providers;
using solnerex.core.layout;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.rendererManagement;
using solnerex.core.rendererManagement.configData;
using pie.card.layout;
using pie.match.layout;
using pie.renderer.configData;
using UnityEngine;

/// <summary>
/// Unity adds a LayoutArea next to this component, so the GetComponent call in awake finds one.
/// </summary>
[RequireComponent(typeof(LayoutArea))]
public class DiscardEntityPlayArea : RenderRequester
{
	[SerializeField]
	private bool showCards = false;	

	protected LayoutArea area;
	protected Bounds cardBounds;
	protected readonly List<EntityComponent> entities = new List<EntityComponent>();
	/// <summary>
	/// setSlots fills this with copies of cardBounds. cardBounds only changes inside updateCards,
	/// after setSlots has run, so slots take the bounds of the last entity from the previous
	/// update, or default Bounds at first.
	/// </summary>
	protected readonly List<Bounds> items = new List<Bounds>();
	//for ManagedSlots, these are always the positions we've placed ourselves in until clear
	protected readonly HashSet<int> managedSlots = new HashSet<int>();

	[SerializeField]
	private Mode _AttachmentMode;
	[SerializeField]
	private bool UseSlots = false;
	[SerializeField]
	private MOZType mozType;
	protected bool UseControlPosition = false;

	[SerializeField]
	Layer layer;
	public bool ShowCards
	{
		get
		{
			return showCards;
		}
		set
		{
			showCards = value;
		}
	}

	public override int Layer
	{
		get
		{
			return (int)layer;
		}
	}

	protected virtual Mode layoutMode
	{
		get
		{
			return _AttachmentMode;
		}
	}

	protected override void awake()
	{
		area = GetComponent<LayoutArea>();
		register();
	}

	public virtual void AddEntity(EntityComponent entity)
	{
		this.entities.Add(entity);
		setSlots();
	}

	public virtual void AddEntities(IEnumerable<EntityComponent> entity)
	{
		this.entities.AddRange(entity);
		setSlots();
	}


	/// <summary>
	/// Yields from the live list, so adding or removing entities while enumerating throws
	/// InvalidOperationException.
	/// </summary>
	public IEnumerable<EntityComponent> AllEntities
	{
		get
		{
			foreach (EntityComponent entity in entities)
			{
				yield return entity;
			}
		}
	}

	protected void setSlots()
	{
		int slots = 0;

		items.Clear();

		if (entities.Count > 0)
		{
			if (UseSlots)
			{
				var positions = entities.Where(x => x.TryGetOne<EntityPosition>().PositionInParent.HasValue).Select(x => x.TryGetOne<EntityPosition>().PositionInParent);
				int maxPosition = 0;
				foreach (var position in positions)
				{
					if (position != null && maxPosition < position)
						maxPosition = position.Value;
				}

				// With UseSlots, the slots reach the highest stored position even when there are
				// fewer entities. For example, two entities at positions 0 and 4 give max(2, 4 +
				// 1) = 5 slots.
				slots = Mathf.Max(entities.Count, maxPosition + 1);
			}
			else
			{
				slots = entities.Count;
			}

			for (int i = 0; i < slots; i++)
			{
				items.Add(cardBounds);
			}
		}
		// This runs on an empty list too, so removing the last entity clears the area's items.
		area.SetItems(items);
	}

	public virtual void RemoveEntity(EntityComponent entity)
	{
		entities.Remove(entity);
		setSlots();
		area.SetItems(items);
	}

	public virtual void RemoveAllEntities()
	{
		entities.Clear();
		setSlots();
	}

	protected virtual Bounds GetCardBounds(IDictionary<DataComposition, VisibilityConfiguration> cards, EntityComponent entity)
	{
		return DataProvider.Get<RendererManager>().PrefabProvider.GetBoundsForData(entity, getConfig(cards, entity));
	}

	protected virtual LocalTransform ApplyPosition(LocalTransform transform)
	{
		return transform;
	}

	protected override void updateCards(IDictionary<DataComposition, VisibilityConfiguration> cards)
	{
		setSlots();
		var areaTransforms = area.Transforms;
		if(areaTransforms.Count > 0)
		{
			var amount = entities.Count;
			var transformsLength = areaTransforms.Count;

			managedSlots.Clear();
			// This hook runs after managedSlots is cleared, so an override can claim slots before
			// the loop assigns them.
			ManageSlots();

			for(int i = 0; i < amount; i++)
			{
				cardBounds = GetCardBounds(cards, entities[i]);
				
				int slotIndex = i;
				if (UseSlots)
				{
					int? position = !UseControlPosition ? entities[i].TryGetOne<EntityPosition>().PositionInParent : entities[i].TryGetOne<EntityPosition>().ControlledPositionInParent;
					// An entity with no stored position falls back to its list index.
					slotIndex = (position == null) ? i : position.Value;
				}

				// Out-of-range indices are clamped. With 3 transforms, position 7 becomes 2. If an
				// earlier clamped entity already holds 2, the first unclaimed index from 0 is used
				// instead, and if every index is claimed the clamped one is kept. In-range picks
				// are never recorded, so a clamped entity can share their slot.
				if (slotIndex < 0 || transformsLength <= slotIndex)
				{
					slotIndex = Mathf.Clamp(slotIndex, 0, transformsLength - 1);
					
					if(managedSlots.Contains(slotIndex))
					{
						//that spot is taken, search for an empty one and set it as available
						//and managed
						for(int j = 0; j < transformsLength; j++)
						{
							if(!managedSlots.Contains(j))
							{
								slotIndex = j;
								managedSlots.Add(j);
								break;
							}
						}
					}
					else
					{
						managedSlots.Add(slotIndex);
					}
				}

				LocalTransform loc = ApplyPosition(area.Transforms[slotIndex]);
				VisibilityConfiguration visConfig = getConfig(cards, entities[i].Composition);
				VisibilityConfiguration config = visConfig.TryGetOne<VisibilityConfiguration>();
				visConfig.TryGetOne<MOZConfig>().Type = mozType;
				config.Transform = loc.ToGlobal(transform);
				config.Transform.rotation.eulerAngles = new Vector3(270, 180, 0);

				config.Show = showCards;

				visConfig.TryGetOne<HierarchyData>().Parent = transform;
			}
		}

	}

	protected virtual void ManageSlots()
	{

	}
}
