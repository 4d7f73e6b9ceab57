/*
 * Sets up the main menu. On load it reads the saved level progress and unlocks that many level
 * buttons. It then moves between the menu, level selection and loading screens by changing panel
 * alpha, opens store pages, and loads a level scene when a level button is pressed. Awake sets the
 * button and lock states before Start runs. Start then hides the selection and loading panels and
 * shows a Chartboost interstitial. The panel methods find their panels by name on each call, so
 * the scene must keep those exact names.
 */
using UnityEngine;
using ChartboostSDK;

public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// Level buttons in order. The code uses indices 0 through 9, so the array needs at least ten
	/// entries assigned in the inspector.
	/// </summary>
	public UIButton[] DayLevels;
	/// <summary>
	/// Lock sprites indexed 0 through 8. DLock[i] is hidden or shown together with DayLevels[i +
	/// 1], so button 0 has no lock of its own.
	/// </summary>
	public UISprite[] DLock;


	/// <summary>
	/// Turns the saved "DayLevels" count N into button state. The first N buttons become usable and
	/// the first N - 1 locks are hidden. For example, N = 4 enables buttons 0 to 3, hides DLock 0
	/// to 2 and shows DLock 3 to 8. Values outside 1 to 10 match no branch, so buttons and locks
	/// keep their scene state.
	/// </summary>
	void Awake()
	{
		// Without this default, a first run would read 0 from GetInt, and no branch would set any
		// button.
		if(!PlayerPrefs.HasKey("DayLevels"))
		{
			PlayerPrefs.SetInt("DayLevels",1);
		}
		// The branches are exclusive because the stored value does not change inside Awake, so at
		// most one block runs.
		if (PlayerPrefs.GetInt("DayLevels")==1)
		{
			// Only button 0 is made available at the lowest progress. All nine locks stay visible.
			DayLevels[0].enabled=true;
			DayLevels[1].isEnabled=false;
			DayLevels[2].isEnabled=false;
			DayLevels[3].isEnabled=false;
			DayLevels[4].isEnabled=false;
			DayLevels[5].isEnabled=false;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=true;
			DLock[1].enabled=true;
			DLock[2].enabled=true;
			DLock[3].enabled=true;
			DLock[4].enabled=true;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		// Each step up in N unlocks one more button and hides the lock over it. Here that is
		// DayLevels[1] and DLock[0].
		if (PlayerPrefs.GetInt("DayLevels")==2)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=false;
			DayLevels[3].isEnabled=false;
			DayLevels[4].isEnabled=false;
			DayLevels[5].isEnabled=false;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=true;
			DLock[2].enabled=true;
			DLock[3].enabled=true;
			DLock[4].enabled=true;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==3)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=false;
			DayLevels[4].isEnabled=false;
			DayLevels[5].isEnabled=false;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=true;
			DLock[3].enabled=true;
			DLock[4].enabled=true;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==4)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=false;
			DayLevels[5].isEnabled=false;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=true;
			DLock[4].enabled=true;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==5)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=false;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=true;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==6)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=true;
			DayLevels[6].isEnabled=false;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=false;
			DLock[5].enabled=true;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==7)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=true;
			DayLevels[6].isEnabled=true;
			DayLevels[7].isEnabled=false;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=false;
			DLock[5].enabled=false;
			DLock[6].enabled=true;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==8)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=true;
			DayLevels[6].isEnabled=true;
			DayLevels[7].isEnabled=true;
			DayLevels[8].isEnabled=false;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=false;
			DLock[5].enabled=false;
			DLock[6].enabled=false;
			DLock[7].enabled=true;
			DLock[8].enabled=true;
		}
		if (PlayerPrefs.GetInt("DayLevels")==9)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=true;
			DayLevels[6].isEnabled=true;
			DayLevels[7].isEnabled=true;
			DayLevels[8].isEnabled=true;
			DayLevels[9].isEnabled=false;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=false;
			DLock[5].enabled=false;
			DLock[6].enabled=false;
			DLock[7].enabled=false;
			DLock[8].enabled=true;
		}
		// At the highest stored value, all ten buttons are enabled and every lock sprite is
		// hidden.
		if (PlayerPrefs.GetInt("DayLevels")==10)
		{
			DayLevels[0].isEnabled=true;
			DayLevels[1].isEnabled=true;
			DayLevels[2].isEnabled=true;
			DayLevels[3].isEnabled=true;
			DayLevels[4].isEnabled=true;
			DayLevels[5].isEnabled=true;
			DayLevels[6].isEnabled=true;
			DayLevels[7].isEnabled=true;
			DayLevels[8].isEnabled=true;
			DayLevels[9].isEnabled=true;

			DLock[0].enabled=false;
			DLock[1].enabled=false;
			DLock[2].enabled=false;
			DLock[3].enabled=false;
			DLock[4].enabled=false;
			DLock[5].enabled=false;
			DLock[6].enabled=false;
			DLock[7].enabled=false;
			DLock[8].enabled=false;
		}

	}
	// Use this for initialization
	void Start () {
		// Hiding through alpha keeps these objects active. GameObject.Find only finds active
		// objects, so the later lookups by name still work. The main menu panel is not touched
		// here and keeps the alpha it has in the scene.
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0f;

		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=0;
		// Caches an interstitial for the default location and then asks to show it straight away.
		// If the cache is not ready yet, whether anything appears is up to Chartboost.
		Chartboost.cacheInterstitial (CBLocation.Default);
		Chartboost.showInterstitial (CBLocation.Default);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Opens a store search page through the market URL scheme. On Android this is normally handled
	/// by the installed store app.
	/// </summary>
	public void MoreGames()
	{
		Application.OpenURL("market://search?q=pub:DorneZo+Games");
	}
	/// <summary>
	/// Switches from the main menu to level selection. It also makes sure the loading panel stays
	/// hidden.
	/// </summary>
	public void PlayGames()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=1;

		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=0;
	}
	/// <summary>
	/// Opens the store page for this app through the same market URL scheme as MoreGames.
	/// </summary>
	public void RateGames()
	{
		Application.OpenURL("market://details?id=com.dornezo.jailbreakoutstrike");
	}
	/// <summary>
	/// The reverse of PlayGames. It shows the main menu and hides both level selection and loading.
	/// </summary>
	public void MainMenuGames()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=1;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;

		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=0;
	}


	/// <summary>
	/// Each LevelN handler hides both menus, shows the loading panel, and loads the scene with
	/// build index N. So the button at array index i leads to scene i + 1.
	/// </summary>
	public void Level1Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;

		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		// Application.LoadLevel takes a build index, so the scene order in the build settings must
		// match the button order.
		Application.LoadLevel(1);

	}
	/// <summary>
	/// Same pattern as Level1Buttons, loading build index 2.
	/// </summary>
	public void Level2Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;

		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(2);
	}
	public void Level3Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(3);
	}
	public void Level4Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(4);
	}
	public void Level5Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(5);
	}
	public void Level6Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;	
		Application.LoadLevel(6);
	}
	public void Level7Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(7);
	}
	public void Level8Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(8);
	}
	public void Level9Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(9);
	}
	/// <summary>
	/// The last handler loads build index 10. That matches the ten entries Awake expects in
	/// DayLevels.
	/// </summary>
	public void Level10Buttons()
	{
		GameObject.Find("MainMenuPanel").GetComponent<UIPanel>().alpha=0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha=0;
		
		GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>().alpha=1;
		Application.LoadLevel(10);
	}
}
