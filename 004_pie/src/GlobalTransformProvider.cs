/*
 * Finds a transform for a stack of sequence names by testing each configured pattern in array
 * order. It returns the first match, wrapped as a GlobalTransform, or the default transform when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GlobalTransformProvider : MonoBehaviour
{
	[Serializable]
	public class GlobalTransformData
	{
		public string pattern;
		public Transform transform;
	}

	[SerializeField]
	private bool logging;

	[SerializeField]
	private Transform defaultTransform;

	[SerializeField]
	private GlobalTransformData[] globalTransforms = new GlobalTransformData[0];
	
	public GlobalTransform GetTransformFor(Stack<string> sequenceStack)
	{
		if (logging)
		{
			Debug.LogWarning("getting globalTransform for Stack(" + string.Join(", ", sequenceStack.ToArray()) + ")");
		}

		foreach (GlobalTransformData data in globalTransforms)
		{
			Stack<string> patternStack = new Stack<string>(data.pattern.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
			// Copying the stack twice keeps its top on top and lets this loop pop freely while the
			// caller's stack stays intact.
			Stack<string> localStack = new Stack<string>(new Stack<string>(sequenceStack));

			while (!localStack.IsEmpty())
			{
				// Pattern words are matched without regard to case, from last to first, against
				// the stack read from the top down, and gaps are allowed: a stack with 'draw' on
				// top and 'hand' below matches 'hand draw' but not 'draw hand'.
				if (localStack.Pop().ToLower() == patternStack.Peek().ToLower())
				{
					patternStack.Pop();
				}

				if (patternStack.IsEmpty())
				{
					if (logging)
					{
						Debug.LogWarning("using globalTransform " + data.transform.gameObject.name);
					}
					return new GlobalTransform(data.transform);
				}
			}
		}

		if (logging)
		{
			Debug.LogWarning("couldn't find globalTransform, using default");
		}
		return new GlobalTransform(defaultTransform);
	}
}
