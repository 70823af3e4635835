/*
 * Declares an empty NetworkMessageEvent subclass that adds no members or behavior.
 */
using UnityEngine;
using JsonFx.Json;

namespace solnerex.iap.ios
{
	public class AppleProductsPurchased : NetworkMessageEvent
	{
		
	}

}
