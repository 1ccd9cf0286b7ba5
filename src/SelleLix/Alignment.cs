/*
 * Lists anchor positions: four corners, top and bottom middle, or None.
 */
using UnityEngine;

namespace SelleLix
{
	public enum Alignment
	{
		None,
		LeftTop,
		RightTop,
		LeftBot,
		RightBot,
		MiddleTop,
		MiddleBot
	}
}
