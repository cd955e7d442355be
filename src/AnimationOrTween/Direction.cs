/*
 * Enums choosing tween play direction and when a target is enabled or disabled.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are signed opposites around Toggle at zero.
		/// </summary>
		Reverse	= -1,
		Toggle	=  0,
		Forward	=  1,
	}

	public enum EnableCondition
	{
		DoNothing		= 0,
		EnableThenPlay	= 1,
	}

	public enum DisableCondition
	{
		DisableAfterReverse	= -1,
		DoNotDisable		=  0,
		DisableAfterForward	=  1,
	}
}
