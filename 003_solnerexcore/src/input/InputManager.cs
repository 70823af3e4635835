using System.Collections.Generic;
using System.Linq;
using solnerex.core.events;
using solnerex.core.input.click;
using UnityEngine;

namespace solnerex.core.input
{
	/// <summary>
	/// Samples the cursor and the presses (the left mouse button, each touch) once a frame. It sends
	/// PressStartedEvent and PressEndedEvent to its own listeners, and ClickedEvent to the transforms
	/// of a click.
	/// </summary>
	public class InputManager : MonoBehaviour
	{
		const int MouseButton = -1;
		readonly Dictionary<int, Press> active = new Dictionary<int, Press>();
		readonly List<Press> presses = new List<Press>();

		public static InputManager Find()
		{
			return Finder.FindOrThrow<InputManager>();
		}

		/// <summary>
		/// Null where there is no mouse.
		/// </summary>
		public InputSample? Cursor { get; private set; }

		/// <summary>
		/// The presses held now, oldest first.
		/// </summary>
		public ReadOnlyCollection<Press> Presses
		{
			get { return presses.AsReadOnly(); }
		}

		/// <summary>
		/// True when the collider under the cursor belongs to target or to an object below it.
		/// </summary>
		public bool IsMouseOver(Transform target)
		{
			if (Cursor == null || Cursor.Value.Hit == null)
				return false;
			for (Transform t = Cursor.Value.Hit.transform; t != null; t = t.parent)
				if (t == target)
					return true;
			return false;
		}

		void Update()
		{
			Cursor = Input.mousePresent ? sample(Input.mousePosition) : (InputSample?)null;
			Dictionary<int, InputSample> now = new Dictionary<int, InputSample>();
			if (Cursor != null && Input.GetMouseButton(0))
				now[MouseButton] = Cursor.Value;
			foreach (Touch touch in Input.touches)
				now[touch.fingerId] = sample(touch.position);

			foreach (KeyValuePair<int, InputSample> pair in now)
			{
				Press press;
				if (active.TryGetValue(pair.Key, out press))
				{
					press.Last = pair.Value;
					continue;
				}
				press = pair.Key == MouseButton ? new Press(pair.Value) : new TouchPress(pair.Value);
				active[pair.Key] = press;
				presses.Add(press);
				this.DispatchEvent(new PressStartedEvent(press));
			}

			foreach (KeyValuePair<int, Press> pair in active.Where(p => !now.ContainsKey(p.Key)).ToList())
			{
				active.Remove(pair.Key);
				presses.Remove(pair.Value);
				this.DispatchEvent(new PressEndedEvent(pair.Value));
				Collider hit = pair.Value.Down.Hit;
				if (hit != null && hit == pair.Value.Last.Hit)
					for (Transform t = hit.transform; t != null; t = t.parent)
						t.DispatchEvent(new ClickedEvent());
			}
		}

		/// <summary>
		/// The collider is the nearest one the main camera's ray through the point meets.
		/// </summary>
		static InputSample sample(Vector2 position)
		{
			RaycastHit hit = default(RaycastHit);
			Camera camera = Camera.main;
			if (camera != null)
				Physics.Raycast(camera.ScreenPointToRay(position), out hit);
			return new InputSample(position, hit.collider);
		}
	}
}
