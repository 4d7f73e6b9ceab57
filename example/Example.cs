using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part: builds each scene's objects as the editor would wire them, runs the frames and
/// turns typed commands into the player's taps, keys, aim and shots.
/// </summary>
public static class Example
{
	// Soldiers in levels 1 to 10: one more than UIScript's total.
	static readonly int[] soldiers = { 6, 8, 10, 11, 12, 14, 16, 18, 20, 22 };

	static Example()
	{
		Engine.AddScene("MainMenu", MainMenu);
		for (int i = 1; i <= 10; i++)
		{
			Engine.AddScene("Level" + i, Level);
		}
		Engine.AddScene("Inventory", Inventory);
	}

	public static void Main(string[] args)
	{
		Console.WriteLine(Start(args.Length > 0 ? args[0] : "MainMenu"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Run(line));
		}
	}

	/// <summary>
	/// Loads the scene and runs one frame.
	/// </summary>
	public static string Start(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		return Screen();
	}

	/// <summary>
	/// Handles one command line and answers with the screen, or with why nothing was done.
	/// </summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "", rest = words.Length > 1 ? words[1].Trim() : "", said = "";
		float number;
		bool isNumber = float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		GameObject player = GameObject.Find("Character01");
		if ((command == "face" || command == "shoot" || command == "touch") && player == null) return "The player is not active.";
		switch (command)
		{
			case "click":
			case "touch":
				GameObject target = GameObject.Find(rest);
				if (target == null) return "There is no " + rest + " here.";
				if (command == "click") target.SendMessage("OnClick");
				else target.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, true, out key) || !Enum.IsDefined(typeof(KeyCode), key)) return "There is no key " + rest + ".";
				Engine.PressKey(key);
				break;
			case "wait":
				if (!isNumber || number < 0) return "Wait how many seconds?";
				for (int i = 0; i < Math.Round(number * 60) && !Engine.quit; i++)
				{
					Engine.Frame();
				}
				return Screen();
			case "face":
				int k = 1, space = rest.LastIndexOf(' ');
				if (space > 0 && int.TryParse(rest.Substring(space + 1), out k))
				{
					rest = rest.Substring(0, space);
				}
				Transform[] named = Object.FindObjectsOfType<Transform>().Where(t => t.name == rest).ToArray();
				if (k < 1 || k > named.Length) return "There is no " + rest + " number " + k + " here.";
				player.transform.LookAt(named[k - 1]);
				break;
			case "shoot":
				if (!isNumber) return "Shoot with how much damage?";
				said = Shoot(player.transform, number) + Environment.NewLine;
				break;
			default:
				return "Commands: click NAME, key NAME, wait SECONDS, face NAME [K], shoot DAMAGE, touch NAME.";
		}
		Engine.Frame();
		return said + Screen();
	}

	static string Shoot(Transform player, float damage)
	{
		RaycastHit hit;
		Vector3 forward = player.TransformDirection(Vector3.forward);
		if (!Physics.Raycast(player.position, forward, out hit, 1000)) return "The shot hits nothing.";
		hit.collider.gameObject.SendMessage("ReceiveDamage", new TPSA_Damage { Damage = damage, collider = hit.collider });
		AudioClip clip = TPSA_AI_Sounds.Instance.SelectHitAudio(hit.collider.tag);
		return "The shot hits " + hit.collider.name + ": " + (clip != null ? clip.name : "no hit sound") + ".";
	}

	/// <summary>
	/// The screen as one line: scene, time scale, shown panels, labels, disabled buttons, shown
	/// locks, and in a level the player's health and the soldiers alive.
	/// </summary>
	static string Screen()
	{
		StringBuilder screen = new StringBuilder(Application.loadedLevelName + " | timeScale " + Time.timeScale);
		string panels = string.Join(", ", Object.FindObjectsOfType<UIPanel>().Where(p => p.alpha > 0).Select(p => p.name));
		string disabled = string.Join(", ", Object.FindObjectsOfType<UIButton>().Where(b => !b.isEnabled).Select(b => b.name));
		string locks = string.Join(", ", Object.FindObjectsOfType<UISprite>().Where(s => s.enabled).Select(s => s.name));
		if (panels != "") screen.Append(" | panels: " + panels);
		foreach (UILabel label in Object.FindObjectsOfType<UILabel>())
		{
			screen.Append(" | " + label.name + ": " + label.text);
		}
		if (disabled != "") screen.Append(" | disabled: " + disabled);
		if (locks != "") screen.Append(" | locks: " + locks);
		foreach (UIScript ui in Object.FindObjectsOfType<UIScript>())
		{
			screen.Append(" | Health: " + ui.PlayerCharacter.GetComponent<TPSA_PlayerController>().Health);
			screen.Append(" | soldiers: " + Object.FindObjectsOfType<soldiger>().Count(s => !s.IsDead));
		}
		return screen.ToString();
	}

	static GameObject Place(string name, float x, float z)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0, z);
		return gameObject;
	}

	static UIButton Button(string name, MonoBehaviour target, string method)
	{
		UIButton button = new GameObject(name).AddComponent<UIButton>();
		button.onClick = (Action)Delegate.CreateDelegate(typeof(Action), target, method);
		return button;
	}

	static AudioClip[] Clips(string name, int count)
	{
		return Enumerable.Range(1, count).Select(i => new AudioClip { name = name + " " + i }).ToArray();
	}

	static void MainMenu()
	{
		foreach (string panel in new[] { "MainMenuPanel", "LevelSelectionPanel", "LoadingPanelPanel" })
		{
			new GameObject(panel).AddComponent<UIPanel>();
		}
		MainMenuScript menu = new GameObject("Menu").AddComponent<MainMenuScript>();
		Button("Play", menu, "PlayGames");
		Button("Rate", menu, "RateGames");
		Button("MoreGames", menu, "MoreGames");
		Button("Back", menu, "MainMenuGames");
		menu.DayLevels = new UIButton[10];
		menu.DLock = new UISprite[9];
		for (int i = 0; i < 10; i++)
		{
			menu.DayLevels[i] = Button("Level" + (i + 1), menu, "Level" + (i + 1) + "Buttons");
			if (i > 0) menu.DLock[i - 1] = new GameObject("Lock" + (i + 1)).AddComponent<UISprite>();
		}
	}

	static void Level()
	{
		UIScript ui = new GameObject("UI Root").AddComponent<UIScript>();
		ui.Timerlabel = new GameObject("Timer").AddComponent<UILabel>();
		ui.SoldierdeadLabel = new GameObject("Kills").AddComponent<UILabel>();
		ui.Canvas = new GameObject("Canvas");
		ui.ControlFreak = new GameObject("ControlFreak");
		ui.MainCameras = new GameObject("Main Camera");
		GameObject player = ui.PlayerCharacter = Place("Character01", 0, 0);
		TPSA_PlayerController controller = player.AddComponent<TPSA_PlayerController>();
		player.AddComponent<Collider>();
		player.AddComponent<ray>();
		foreach (string panel in new[] { "MissionFailedPanel", "MissionInstructionPanel", "MissionCompletePanel", "MissionPausedPanel", "CommingSoon", "ButtonsPanels" })
		{
			new GameObject(panel).AddComponent<UIPanel>();
		}
		foreach (string button in new[] { "Pause", "Resume", "Restart", "Next", "MainMenu", "Rate", "InstructionNext" })
		{
			Button(button, ui, button + "button");
		}
		GameObject trigger = Place("InstructionTrigger", 0, -8);
		trigger.AddComponent<ShowInstruction>().player = player;
		trigger.AddComponent<Collider>();
		new GameObject("SparkSpawner").AddComponent<sparkinstainate>().firespark = new GameObject("Spark");
		TPSA_AI_Sounds sounds = new GameObject("AISounds").AddComponent<TPSA_AI_Sounds>();
		sounds.FootstepsConcrete = Clips("concrete", 2);
		sounds.FootstepsDirty = Clips("dirt", 1);
		sounds.FootstepsForest = Clips("forest", 1);
		sounds.FootstepsGravel = Clips("gravel", 1);
		sounds.FootstepsMetal = Clips("metal", 2);
		sounds.FootstepsWood = Clips("wood", 1);
		Place("Wall", -6, 0).AddComponent<Collider>().tag = "Concrete";
		Place("Door", 6, 0).AddComponent<Collider>().tag = "Metal";
		AnimationClip fire = new AnimationClip { name = "fire" };
		AudioClip sound = new AudioClip { name = "gunshot" };
		// The first soldier stands near the player, off to the side; the rest far ahead, in a row.
		for (int i = 0; i < soldiers[Application.loadedLevel - 1]; i++)
		{
			GameObject soldier = (i == 0) ? Place("Soldier", -3, 3) : Place("Soldier", 3 * i, 20);
			soldier.AddComponent<Collider>();
			soldier.AddComponent<AudioSource>();
			soldier.AddComponent<Animation>().AddClip(fire, fire.name);
			foreach (string part in new[] { "Body", "Gun", "DeadBody", "GunFire" })
			{
				new GameObject(part).transform.parent = soldier.transform;
			}
			soldier.transform.GetChild(2).gameObject.SetActive(false);
			GameObject gunFire = soldier.transform.GetChild(3).gameObject;
			gunFire.SetActive(false);
			soldiger script = soldier.AddComponent<soldiger>();
			script.PController = controller;
			script.UIscriptcallin = ui.gameObject;
			script.fire = fire;
			script.firesound = sound;
			script.GunFire = gunFire;
		}
	}

	static void Inventory()
	{
		InvDatabase database = new GameObject("Database").AddComponent<InvDatabase>();
		database.items.Add(new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 10 });
		database.items.Add(new InvBaseItem { id = 2, name = "Axe", slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 15 });
		database.items.Add(new InvBaseItem { id = 3, name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 2, maxItemLevel = 8 });
		database.items.Add(new InvBaseItem { id = 4, name = "Armour", slot = InvBaseItem.Slot.Body, minItemLevel = 3, maxItemLevel = 12 });
		GameObject character = new GameObject("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 4, 99 };
		new GameObject("RandomItem").AddComponent<EquipRandomItem>().equipment = equipment;
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body })
		{
			UIEquipmentSlot equipmentSlot = Slot<UIEquipmentSlot>(slot.ToString());
			equipmentSlot.equipment = equipment;
			equipmentSlot.slot = slot;
		}
		UIItemStorage storage = new GameObject("Storage").AddComponent<UIItemStorage>();
		storage.maxItemCount = 4;
		for (int i = 0; i < 4; i++)
		{
			UIStorageSlot storageSlot = Slot<UIStorageSlot>("Storage" + (i + 1));
			storageSlot.storage = storage;
			storageSlot.slot = i;
		}
	}

	static T Slot<T>(string name) where T : UIItemSlot, new()
	{
		GameObject gameObject = new GameObject(name);
		T slot = gameObject.AddComponent<T>();
		slot.label = gameObject.AddComponent<UILabel>();
		return slot;
	}
}
