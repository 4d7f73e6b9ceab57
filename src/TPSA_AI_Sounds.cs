/*
 * Picks a random clip for a surface tag through the static Instance that Awake sets, so callers
 * must run after that Awake.
 */
using UnityEngine;

public class TPSA_AI_Sounds : MonoBehaviour {

	public static TPSA_AI_Sounds Instance;//Instance

	//———— FOOTSTEP / HITS SOUNDS ————//
	[Header("Footsteps/Hits Sounds")]
	public AudioClip[] FootstepsConcrete;
	public AudioClip[] FootstepsDirty;
	public AudioClip[] FootstepsForest;
	public AudioClip[] FootstepsGravel;
	public AudioClip[] FootstepsMetal;
	public AudioClip[] FootstepsWood;

	void Awake()
	{
		// If several of these components exist, the last one to wake replaces Instance.
		Instance = this;
	}//Awake

	/// <summary>
	/// Tags match exactly and case-sensitively; an unknown tag, or a matching array with no clips,
	/// returns null, so callers must check before playing.
	/// </summary>
	public AudioClip SelectHitAudio(string HitTag)
	{
		AudioClip Selected_HitSFX = null;

		switch (HitTag) 
		{
		case "Concrete":

			if (FootstepsConcrete.Length > 0) 
			{
				// Integer Random.Range excludes its maximum, so with 3 clips the index is 0, 1 or
				// 2.
				Selected_HitSFX = FootstepsConcrete[Random.Range(0,FootstepsConcrete.Length)];
			}

			break;
		case "Metal":

			if (FootstepsMetal.Length > 0) 
			{
				Selected_HitSFX = FootstepsMetal[Random.Range(0,FootstepsMetal.Length)];
			}

			break;
		
		case "Wood":

			if (FootstepsWood.Length > 0) 
			{
				Selected_HitSFX = FootstepsWood[Random.Range(0,FootstepsWood.Length)];
			}

			break;

		case "Forest":

			if (FootstepsForest.Length > 0) 
			{
				Selected_HitSFX = FootstepsForest[Random.Range(0,FootstepsForest.Length)];
			}

			break;

		case "Dirty":

			if (FootstepsDirty.Length > 0) 
			{
				Selected_HitSFX = FootstepsDirty[Random.Range(0,FootstepsDirty.Length)];
			}

			break;

		case "Gravel":

			if (FootstepsGravel.Length > 0) 
			{
				Selected_HitSFX = FootstepsGravel[Random.Range(0,FootstepsGravel.Length)];
			}

			break;

		default: 
			
			break;
		}

		return Selected_HitSFX;
	}//FootstepAudio Selector

}
