/*
 * Accessory kinds starting at Coin, and a Type enum with NONE as zero.
 */
using System;
using UnityEngine;

public class ShopEnums
{
	public enum Accessories
	{
		Coin = 0,
		Sleeve,
		Playmat,
	}

	public enum Type
	{
		NONE = 0,
		Card,
		Deck,
		Avatar,
	}
}
