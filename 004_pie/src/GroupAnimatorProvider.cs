/*
 * Picks a group animator prefab for a stack of sequence names and makes an instance of it. Awake
 * sorts the entries so patterns with more words are tried first, and equal counts fall back to
 * string order. GetAnimatorFor matches patterns against the stack just as GlobalTransformProvider
 * does, instantiates the first match, and throws when none matches.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class GroupAnimatorProvider : MonoBehaviour
{
	[Serializable]
	public class GroupAnimationData : IComparable<GroupAnimationData>
	{
		public string pattern;
		public GroupAnimator groupAnimatorPrefab;

		public int CompareTo(GroupAnimationData other)
		{
			// The word count is one more than the number of spaces, so 'hand draw' counts 2 and
			// 'draw' counts 1.
			int thisCount = 1;
			foreach (char c in pattern.ToCharArray())
			{
				if (c == ' ')
				{
					thisCount += 1;
				}
			}

			int otherCount = 1;
			foreach (char c in other.pattern.ToCharArray())
			{
				if (c == ' ')
				{
					otherCount += 1;
				}
			}

			// Comparing other's count to this one gives descending order, so 'hand draw' sorts
			// before 'draw'.
			return (otherCount == thisCount) ? pattern.CompareTo(other.pattern) : otherCount.CompareTo(thisCount);
		}
	}

	[SerializeField]
	private bool logging;

	[SerializeField]
	private GroupAnimationData[] groupAnimators = new GroupAnimationData[0];

	private void Awake()
	{
		Array.Sort(groupAnimators);
	}

	public GroupAnimator GetAnimatorFor(Stack<string> sequenceStack)
	{
		if (logging)
		{
			Debug.LogWarning("getting groupAnimator for Stack(" + string.Join(", ", sequenceStack.ToArray()) + ")");
		}

		foreach (GroupAnimationData data in groupAnimators)
		{
			Stack<string> patternStack = new Stack<string>(data.pattern.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
			Stack<string> localStack = new Stack<string>(new Stack<string>(sequenceStack));

			while (!localStack.IsEmpty())
			{
				if (localStack.Pop().ToLower() == patternStack.Peek().ToLower())
				{
					patternStack.Pop();
				}

				if (patternStack.IsEmpty())
				{
					if (logging)
					{
						Debug.LogWarning("using groupAnimator " + data.groupAnimatorPrefab.gameObject.name);
					}

					return Factory(data.groupAnimatorPrefab, sequenceStack);
				}
			}
		}

		throw new Exception("Couldn't find group animator for sequence " + string.Join(", ", sequenceStack.ToArray()));
	}

	private GroupAnimator Factory(GroupAnimator prefab, Stack<string> sequenceStack)
	{
		GameObject gameObject = Instantiate(prefab.gameObject);
		// A single copy reverses the stack, so ToArray lists names in push order: pushing 'match',
		// 'hand', 'draw' gives the suffix '[match hand draw]'.
		gameObject.name += "[" + string.Join(" ", new Stack<string>(sequenceStack).ToArray()) + "]";
		return gameObject.GetComponent<GroupAnimator>();
	}
}
