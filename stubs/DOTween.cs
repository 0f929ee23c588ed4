/*
 * Stand-in for the DOTween asset: only DOVirtual.DelayedCall, whose callback the engine
 * stand-in's frame loop runs once the delay has passed.
 */
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOVirtual
	{
		public static void DelayedCall(float delay, Action callback)
		{
			EngineLoop.Schedule(delay, callback);
		}
	}
}
