/*
 * Checks that the AI sound component becomes the shared Instance and picks a hit clip from the
 * array matching a surface tag.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
	[Fact]
	public void HitSoundIsPickedByTag()
	{
		AudioClip first = new AudioClip { name = "concrete 1" }, second = new AudioClip { name = "concrete 2" };
		TPSA_AI_Sounds sounds = new GameObject("AISounds").AddComponent<TPSA_AI_Sounds>();
		sounds.FootstepsConcrete = new[] { first, second };
		// An empty Metal array and an unknown Glass tag should both give null.
		sounds.FootstepsMetal = new AudioClip[0];

		Assert.Same(sounds, TPSA_AI_Sounds.Instance);
		Assert.Contains(TPSA_AI_Sounds.Instance.SelectHitAudio("Concrete"), sounds.FootstepsConcrete);
		Assert.Null(sounds.SelectHitAudio("Glass"));
		Assert.Null(sounds.SelectHitAudio("Metal"));
	}
}
