using UnityEngine;

/// <summary>
/// Trigger object in a level: the first player contact shows the mission instructions and freezes
/// the game.
/// </summary>
public class ShowInstruction : MonoBehaviour {

public GameObject player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(Collision coll)
	{
		// Matches the player by exact object name, so renaming the character breaks this.
		if(coll.gameObject.name=="Character01")
		{
		GameObject.Find("MissionInstructionPanel").GetComponent<UIPanel>().alpha=1f;
		GameObject.Find("ButtonsPanels").GetComponent<UIPanel>().alpha=0;
			// Pauses physics and time-scaled updates; something else must restore timeScale.
			Time.timeScale=0;
		// Removing this object makes the instructions fire only once.
		Destroy(gameObject);
		}
	}
}
