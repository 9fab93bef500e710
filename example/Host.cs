// The start: plays the Unity engine's part for the game's scripts. It builds the scenes that the game
// names out of their objects, hands them taps and frames from the commands on standard input (one a
// line, listed in the README), and prints what they do.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Host
{
	public List<GameObject> objects = new List<GameObject>();
	public string scene;

	/// <summary>Frames are 0.02 s.</summary>
	public Host()
	{
		Time.deltaTime = 0.02f;
	}

	public static void Main()
	{
		Host host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null) host.Run(line);
	}

	/// <summary>Runs one command; a wrong one, or an error in a script, prints one line and the run goes on.</summary>
	public void Run(string line)
	{
		string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try
		{
			switch (a[0])
			{
				case "screen": Screen.width = int.Parse(a[1]); Screen.height = int.Parse(a[2]); break;
				case "load": Load(a[1]); break;
				case "down": Mouse(a, true); break;
				case "up": Mouse(a, false); break;
				case "tap": Mouse(a, true); Mouse(a, false); break;
				case "answer": MobileNativeDialog.Answer((MNDialogResult)Enum.Parse(typeof(MNDialogResult), a[1])); break;
				case "car": SelectCar.SelectedCharNo = int.Parse(a[1]); break;
				case "move":
					Transform t = Find(a[1]).transform;
					t.position = new Vector3(F(a[2]), F(a[3]), F(a[4]));
					t.eulerAngles = new Vector3(0, F(a[5]), 0);
					break;
				case "frames": for (int i = int.Parse(a[1]); i > 0; i--) Frame(); break;
				case "show": Show(); break;
				default: throw new ArgumentException("unknown command");
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + line + ": " + e.Message);
		}
	}

	public GameObject Find(string name)
	{
		GameObject o = objects.Find(x => x.name == name);
		if (o == null) throw new ArgumentException("no object " + name + " in scene " + scene);
		return o;
	}

	/// <summary>One frame with the mouse pressed or released at a point, or at the centre of a GUITexture.</summary>
	void Mouse(string[] a, bool down)
	{
		if (a.Length > 2)
			Input.mousePosition = new Vector3(F(a[1]), F(a[2]), 0);
		else
		{
			Rect r = Find(a[1]).GetComponent<GUITexture>().GetScreenRect();
			Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		Input.buttonDown = down;
		Input.buttonUp = !down;
		Frame();
		Input.buttonDown = Input.buttonUp = false;
	}

	/// <summary>Update on every object, then LateUpdate, then the scene switch asked for, if any.</summary>
	public void Frame()
	{
		foreach (GameObject o in objects.ToArray()) o.SendMessage("Update");
		foreach (GameObject o in objects.ToArray()) o.SendMessage("LateUpdate");
		if (Application.requestedLevel != null) Load(Application.requestedLevel);
	}

	/// <summary>Drops the scene's objects, makes the named scene's and starts them.</summary>
	public void Load(string name)
	{
		Application.requestedLevel = null;
		int n;
		bool level = name.StartsWith("Level") && int.TryParse(name.Substring(5), out n) && n >= 1 && n <= 10;
		if (!level && Array.IndexOf(new[] { "SelectLevel", "Settings", "Loading", "Menu" }, name) < 0)
			throw new ArgumentException("no scene " + name);
		objects.Clear();
		scene = name;
		Console.WriteLine("scene: " + name);
		if (name == "SelectLevel")
		{
			SelectLevel s = Add("SelectLevel").AddComponent<SelectLevel>();
			s.SelectLevelTitle = Texture("SelectLevelTitle", 0.17f, 0.2f);
			s.HomeBtn = Texture("HomeBtn", 0.02f, 0.02f);
			s.unlockAllLevelsBtn = Texture("unlockAllLevelsBtn", 0.4f, 0.02f);
			s.MGBtn = Texture("MGBtn", 0.75f, 0.02f);
			s.Level = new GUITexture[10];
			s.LevelLock = new GUITexture[10];
			for (int i = 0; i < 10; i++)
			{
				float x = 0.1f + 0.17f * (i % 5), y = i < 5 ? 0.45f : 0.25f;
				s.Level[i] = Texture("Level" + (i + 1), x, y);
				s.LevelLock[i] = Texture("LevelLock" + (i + 1), x, y);
			}
		}
		else if (name == "Settings")
		{
			Settings s = Add("Settings").AddComponent<Settings>();
			s.SettingsTitle = Texture("SettingsTitle", 0.17f, 0.2f);
			s.Home = Texture("Home", 0.02f, 0.02f);
			s.SoundBtn = Texture("SoundBtn", 0.25f, 0.4f);
			s.SoundOff = Texture("SoundOff", 0.25f, 0.4f);
			s.ShareBtn = Texture("ShareBtn", 0.55f, 0.4f);
			s.MGBtn = Texture("MGBtn", 0.75f, 0.02f);
		}
		else if (name == "Loading")
			Add("Loading").AddComponent<Loading>();
		else if (name == "Menu")
			Console.WriteLine("Menu: its screen is not part of this code; the scene is empty");
		else
		{
			Transform[] v = new Transform[5];
			for (int i = 0; i < 5; i++)
			{
				v[i] = Add("Vehicle" + (i + 1)).transform;
				v[i].position = new Vector3(20 * i, 0, 0);
			}
			SmoothFollowCSharp c = Add("Camera").AddComponent<SmoothFollowCSharp>();
			SmoothFollowCSharp1 c1 = Add("AimCamera").AddComponent<SmoothFollowCSharp1>();
			c.Vehicle1 = c1.Vehicle1 = c.target = c1.target = v[0];
			c.Vehicle2 = c1.Vehicle2 = v[1];
			c.Vehicle3 = c1.Vehicle3 = v[2];
			c.Vehicle4 = c1.Vehicle4 = v[3];
			c.Vehicle5 = c1.Vehicle5 = v[4];
		}
		foreach (GameObject o in objects.ToArray()) o.SendMessage("Start");
	}

	GameObject Add(string name)
	{
		GameObject o = new GameObject(name);
		objects.Add(o);
		return o;
	}

	/// <summary>A GUITexture at a place given as a fraction of the screen.</summary>
	GUITexture Texture(string name, float x, float y)
	{
		GameObject o = Add(name);
		o.transform.position = new Vector3(x, y, 0);
		return o.AddComponent<GUITexture>();
	}

	void Show()
	{
		foreach (GameObject o in objects)
		{
			GUITexture g = o.GetComponent<GUITexture>();
			if (g != null)
				Console.WriteLine(o.name + " enabled=" + g.enabled + " rect=" + g.GetScreenRect());
			else
				Console.WriteLine(o.name + " position=" + o.transform.position + " angles=" + o.transform.eulerAngles);
		}
		Console.WriteLine("volume=" + AudioListener.volume.ToString(CultureInfo.InvariantCulture) + " unlockLevels=" + PlayerPrefs.GetInt("unlockLevels"));
	}

	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
