/*
 * Runs a timed mission in which a level's full quota of soldiers must die before a countdown ends.
 * Awake takes the quota and the seconds from the loaded scene index and hides the result panels.
 * Update counts down, fails the mission at zero and starts the completion panel once the kill
 * count reaches the quota. Soldier scripts report each death through SoldierDeadFunction. Pause,
 * game over and completion all turn off the gameplay objects, stop time, show one panel by alpha
 * and mute the soldier's audio; resume and restart turn them back on. Level unlocks are stored in
 * PlayerPrefs under "DayLevels".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using ChartboostSDK;


public class UIScript : MonoBehaviour
{
	public UILabel Timerlabel;
	/// <summary>
	/// Seconds left in the mission. It is counted down in Update and read by the completion and
	/// unlock checks.
	/// </summary>
	private float Timer;
	private int soldier;
	private int totalsoldier;
	public GameObject Canvas;
	public int Soldierdead;
	public UILabel SoldierdeadLabel;
	public GameObject PlayerCharacter;
	public GameObject MainCameras;
	public GameObject ControlFreak; 

	void Awake()
	{
		// A previous scene can end with time stopped, because Nextbutton loads a level without
		// restoring timeScale.
		Time.timeScale = 1;
		
		// Each scene index from 1 to 10 sets its own quota and time; level 3, for example, gets 9
		// soldiers and 300 seconds. Any other index leaves totalsoldier and Timer at 0.
		if(Application.loadedLevel==1)
		{
			Soldierdead=0;
			totalsoldier =5;
			Timer=200;
		}
		if(Application.loadedLevel==2)
		{
			Soldierdead=0;
			totalsoldier =7;
			Timer=250;
		}
		if(Application.loadedLevel==3)
		{
			Soldierdead=0;
			totalsoldier =9;
			Timer=300;
		}
		if(Application.loadedLevel==4)
		{
			Soldierdead=0;
			totalsoldier =10;
			Timer=350;
		}
		if(Application.loadedLevel==5)
		{
			Soldierdead=0;
			totalsoldier =11;
			Timer=400;
		}
		if(Application.loadedLevel==6)
		{
			Soldierdead=0;
			totalsoldier =13;
			Timer=450;
		}
		if(Application.loadedLevel==7)
		{
			Soldierdead=0;
			totalsoldier =15;
			Timer=450;
		}
		if(Application.loadedLevel==8)
		{
			Soldierdead=0;
			totalsoldier =17;
			Timer=500;
		}
		if(Application.loadedLevel==9)
		{
			Soldierdead=0;
			totalsoldier =19;
			Timer=500;
		}
		if(Application.loadedLevel==10)
		{
			Soldierdead=0;
			totalsoldier =21;
			Timer=600;
		}
		
			// Panels are hidden through alpha rather than deactivated, because GameObject.Find
			// only returns active objects and every button handler looks these panels up by name.
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("CommingSoon").GetComponent <UIPanel>().alpha =0;
		
	

		// Shows the raw seconds, such as "200", until the first Update formats the label.
		Timerlabel.text=Timer.ToString();
	}

	void  Start ()
	{
		// Shows the quota first and then the kills, so level 1 starts as "5/0".
		SoldierdeadLabel.text=totalsoldier+"/"+Soldierdead;
		Chartboost.cacheInterstitial (CBLocation.Default);
        Chartboost.showInterstitial (CBLocation.Default);
		Ads_Manager.ADMOB_INT_REQUEST();
	}
	
	void Update ()
	{
		// Runs every frame, so the unlock written in LevelsSystem happens as soon as the kill
		// count matches.
		LevelsSystem ();
		if (Input.GetKeyDown(KeyCode.Escape)) { Application.Quit(); }
		// The countdown uses scaled time, so it stops while timeScale is 0, and it stops once every
		// soldier is dead.
		if (Soldierdead < totalsoldier) Timer -= Time.deltaTime;
		// The casts truncate before dividing. With 125.37 seconds left, this gives 2 minutes, 5
		// seconds and a fraction of 37, shown as "02:05:37".
		int minutes = (int)Timer / 60;
		int seconds = (int)Timer % 60;
		int fraction = (int)(Timer * 100) % 100;
		if (Timer > 0)
		{

			Timerlabel.text = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

		}
		// When time runs out the mission fails once, as gameovers stops time, and the label keeps its
		// last positive reading.
		if (Timer <= 0 && Time.timeScale > 0)
		{
			gameovers();
		}
			// Completion needs every soldier dead and at least one whole second left; the panel
			// appears five seconds later, through the coroutine.
			if((Application.loadedLevel==1)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}
			if((Application.loadedLevel==2)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==3)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==4)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==5)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==6)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
			    StartCoroutine(WaitForLevelComplete());
			}
			if((Application.loadedLevel==7)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==8)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==9)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}	
			if((Application.loadedLevel==10)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				StartCoroutine(WaitForLevelComplete());
			}		
	}
	/// <summary>
	/// Closes the instruction panel, shows the in-game buttons and lets time run.
	/// </summary>
	public void InstructionNextbutton()
	{
		Time.timeScale = 1;
		GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
		GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =1;
	}
	/// <summary>
	/// Stops time and hides the same four objects that Resumebutton shows again, then shows only
	/// the paused panel.
	/// </summary>
	public void  Pausebutton()
	{
		    Canvas.SetActive(false);
			ControlFreak.SetActive(false);
			PlayerCharacter.SetActive(false);
			MainCameras.SetActive(false);	
			Time.timeScale=0;
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =1;
			GameObject.Find ("Soldier").GetComponent<AudioSource>().mute = true;
		Ads_Manager.ShowInterstitial();
	}
	public void  Resumebutton()
	{
			Canvas.SetActive(true);
			ControlFreak.SetActive(true);
			PlayerCharacter.SetActive(true);
			MainCameras.SetActive(true);
			Time.timeScale=1;
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =1;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("Soldier").GetComponent<AudioSource>().mute = false;
		Chartboost.showInterstitial (CBLocation.Default);
		
	        AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
         	AdController.loadAd();
	}
	/// <summary>
	/// Reloads the current scene; Awake then resets the timer, the quota and the panels.
	/// </summary>
	public void  Restartbutton()
	{
		Canvas.SetActive(true);
		ControlFreak.SetActive(true);
			Time.timeScale=1;
			Application.LoadLevel (Application.loadedLevel);
			Ads_Manager.ShowInterstitial();
	}
	 /// <summary>
	 /// Loads the next scene by build index and relies on that scene's Awake to restart time.
	 /// </summary>
	 public void  Nextbutton()
	 {
		Application.LoadLevel (Application.loadedLevel+1);
		Ads_Manager.ShowInterstitial();
	 }
	 public void  MainMenubutton()
	 {
		 Time.timeScale=1;
		 Application.LoadLevel ("MainMenu");
		 Ads_Manager.ShowInterstitial();
	 }
	 public void  Ratebutton()
	 {
		Application.OpenURL("market://details?id=com.example.prisongame");
	 }
	/// <summary>
	/// Called from Update when time runs out, and from soldiger when the player's health reaches 0.
	/// Setting timeScale to 0 also blocks Update from calling this again.
	/// </summary>
	public void  gameovers()
	{
		Canvas.SetActive(false);
		ControlFreak.SetActive(false);
			Time.timeScale=0;
			PlayerCharacter.SetActive(false);
			MainCameras.SetActive(false);
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =1;
			GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("Soldier").GetComponent<AudioSource>().mute = true;
		Ads_Manager.ShowInterstitial();
	}
	/// <summary>
	/// soldiger.Die calls this once per soldier; the third kill on level 2, for example, shows
	/// "7/3".
	/// </summary>
	public void  SoldierDeadFunction()
	{
		Soldierdead++;
		SoldierdeadLabel.text=totalsoldier+"/"+Soldierdead;
	}
	/// <summary>
	/// Shows the same completion state as WaitForLevelComplete, plus an interstitial ad.
	/// </summary>
	public void  levelcomplete()
	{
		Canvas.SetActive(false);
		ControlFreak.SetActive(false);
			Time.timeScale=0;
			PlayerCharacter.SetActive(false);
			MainCameras.SetActive(false);
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =1;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("Soldier").GetComponent<AudioSource>().mute = true;
		Ads_Manager.ShowInterstitial();
	}
	
	/// <summary>
	/// Raises "DayLevels" to the next level's number and never lowers it; GetInt returns 0 when the
	/// key is missing. Levels 1 to 4 compare the kill count with literal numbers equal to their
	/// quotas. Level 5 swaps the completion panel for the "CommingSoon" panel. Levels 6 to 9 also
	/// need one second left, and level 10 only logs.
	/// </summary>
	public void  LevelsSystem()
	{
		
			if((Application.loadedLevel==1)&&(Soldierdead==5))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<2)
				{
				PlayerPrefs.SetInt ("DayLevels", 2);
				}
			}
			if((Application.loadedLevel==2)&&(Soldierdead==7))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<3)
				{
				PlayerPrefs.SetInt ("DayLevels", 3);
				}
			}	
			if((Application.loadedLevel==3)&&(Soldierdead==9))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<4)
				{
				PlayerPrefs.SetInt ("DayLevels", 4);
				}

			}	
			if((Application.loadedLevel==4)&&(Soldierdead==10))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<5)
				{
				PlayerPrefs.SetInt ("DayLevels", 5);
				}
			}
			if((Application.loadedLevel==5)&&(Soldierdead==11))
			{

					GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =0;
					GameObject.Find ("CommingSoon").GetComponent <UIPanel>().alpha =1;
				
			}
			if((Application.loadedLevel==6)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<7)
				{
				PlayerPrefs.SetInt ("DayLevels", 7);
				}
			}	
			if((Application.loadedLevel==7)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<8)
				{
				PlayerPrefs.SetInt ("DayLevels", 8);
				}
			}	
			if((Application.loadedLevel==8)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<9)
				{
				PlayerPrefs.SetInt ("DayLevels", 9);
				}
			}	
			if((Application.loadedLevel==9)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
				if(PlayerPrefs.GetInt ("DayLevels")<10)
				{
				PlayerPrefs.SetInt ("DayLevels", 10);
				}
			}	
			if((Application.loadedLevel==10)&&(Soldierdead==totalsoldier)&&(Timer>=1))
			{
			print("All level Completed");
			}	
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so a pause during the five seconds delays the panel.
	/// </summary>
	IEnumerator WaitForLevelComplete()
	{
		yield return new WaitForSeconds (5);
		Canvas.SetActive(false);
		ControlFreak.SetActive(false);
			Time.timeScale=0;
			PlayerCharacter.SetActive(false);
			MainCameras.SetActive(false);
			GameObject.Find ("MissionFailedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("ButtonsPanels").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionInstructionPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("MissionCompletePanel").GetComponent <UIPanel>().alpha =1;
			GameObject.Find ("MissionPausedPanel").GetComponent <UIPanel>().alpha =0;
			GameObject.Find ("Soldier").GetComponent<AudioSource>().mute = true;
	}


}
