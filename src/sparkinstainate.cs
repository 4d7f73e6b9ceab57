/*
 * Spawns firespark copies while soldiger.isattacking holds and destroys this object three seconds
 * later; a coroutine pauses the game after four seconds and shows the mission-failed panel.
 */
using UnityEngine;
using System.Collections;
public class sparkinstainate : MonoBehaviour {
    public GameObject firespark;
    void Start(){
    }
    void Update () {
        if (soldiger.isattacking)
        {
            // This runs every frame the flag stays true, so one copy spawns per frame.
            Instantiate(firespark, transform.position, transform.rotation);
            Destroy(gameObject, 3.0F);
        }

        
    }
    IEnumerator WaitforGameOver()
    {
        yield return new WaitForSeconds(4.0f);
        // Setting timeScale to zero halts scaled time, freezing physics and later WaitForSeconds
        // delays.
        Time.timeScale = 0;
        GameObject.Find("MissionFailedPanel").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("ButtonsPanels").GetComponent<UIPanel>().alpha = 0;
    }
}
