using UnityEngine;

public class ray : MonoBehaviour {
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 fwd = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (transform.position, fwd, Color.red);
		// Activates an object named "Soldier" within 5 units straight ahead. The debug ray is
		// drawn only 1 unit long.
		if (Physics.Raycast (transform.position, fwd, out hit, 5F))
		{
		if (hit.collider.name == "Soldier") {
			
			hit.collider.gameObject.GetComponent<soldiger> ().solderActive ();
		}
		
		}
		
					
	}
}
