/*
 * Plays a start clip once, then every frame after it stops cross-fades into a loop clip;
 * SetAnimationNames must be called first.
 */
using System;
using UnityEngine;

public class LoopAnimation : MonoBehaviour
{
	private string animationStart;
	private string animationLoop;

	public void SetAnimationNames(String animationStart, String animationLoop)
	{
		this.animationStart = animationStart;
		this.animationLoop = animationLoop;
		animation.Play(animationStart);
	}

	void Update()
	{
		if (!animation.IsPlaying(animationStart))
		{
			animation.CrossFade(animationLoop);
		}
	}
}
