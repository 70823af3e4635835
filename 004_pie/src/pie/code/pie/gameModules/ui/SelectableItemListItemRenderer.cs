/*
 * Base for item-list renderers that react to clicks and hover. Start registers itemSelected for
 * ClickedEvent on the transform, which OnDestroy removes, and hides the highlight. Each frame, the
 * hover state is passed to setIsOver. Subclasses supply data setup, selection and hover display.
 */
namespace pie.code.pie.gameModules.ui
{
	using solnerex.core.input;
	using solnerex.core.input.click;
	using UnityEngine;
	using solnerex.core.layout.itemlist;
	using solnerex.core.events;

	public abstract class SelectableItemListItemRenderer : MonoBehaviour, IListItem, IGameObject
	{
		[SerializeField]
		protected MutableBounds bounds;

		[SerializeField]
		protected BoxCollider boxCollider;

		[SerializeField]
		protected SubscriptionProvider provider;

		[SerializeField]
		protected UISprite mouseOverHighlight;

		protected object data = null;

		protected ScalingItem scalingItem;
		
		private InputManager input;
		
		public object Data
		{
			get { return this.data; }
			set
			{
				// setupData is skipped only when the value is the same object as scalingItem.
				if (value != scalingItem)
				{
					setupData(value);
				}
			}
		}

		public bool Selected
		{
			get;
			set;
		}

		public int Index
		{
			get;
			set;
		}

		GameObject IGameObject.gameObject
		{
			get { return gameObject; }
		}

		Transform IGameObject.transform
		{
			get { return transform; }
		}

		protected abstract void setupData(object newValue);

		private void Start()
		{
			input = InputManager.Find();
			
			transform.AddListener<ClickedEvent>(itemSelected);

			mouseOverHighlight.enabled = false;
		}
		
		private void OnDestroy()
		{
			transform.RemoveListener<ClickedEvent>(itemSelected);
		}
		
		private void Update()
		{
			bool mouseOverItem = false;
			// On mobile platforms, or when there is no cursor, hover is reported as false every
			// frame.
			if (!Application.isMobilePlatform)
			{
				if (input.Cursor.HasValue)
				{
					mouseOverItem = input.IsMouseOver(transform);
				}
			}

			setIsOver(mouseOverItem);
		}

		protected abstract void itemSelected(ClickedEvent evt);
		protected abstract void setIsOver(bool isOver);
	}
}
