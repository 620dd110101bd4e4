// The host that does Unity's part (not the game itself): it builds each scene from the scripts, runs the frames and reads the player's input from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Program
{
	static string level;
	/// <summary>
	/// Seconds since the level loaded; Frame adds Time.deltaTime once per frame and Load resets it.
	/// </summary>
	static float time;
	/// <summary>
	/// Collider pairs that overlapped last frame; Collide sends OnCollisionEnter only for pairs
	/// missing here, so once per contact.
	/// </summary>
	static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
	const string usage = "commands: wait S, key NAME S, touch X Y S, click X Y\n";

	public static void Main(string[] args)
	{
		// Makes float.Parse and the F formats use a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// An "android" argument changes the reported system; the first other argument names the
		// level, Title when there is none.
		SystemInfo.operatingSystem = args.Contains("android") ? "Android OS" : Environment.OSVersion.VersionString;
		Load(args.FirstOrDefault(a => a != "android") ?? "Title");
		for (string line; (line = Console.ReadLine()) != null; )
		{
			try
			{
				Console.Write(Do(line));
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				Input.key = "";
				Input.touches.Clear();
				Console.Write(usage);
			}
		}
	}

	/// <summary>
	/// Runs one command, then reports level and time, the GUI calls of the last OnGUI pass, every
	/// object's position and renderer state, and the sounds played since the last report.
	/// </summary>
	public static string Do(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case "wait":
				Run(float.Parse(w[1]));
				break;
			case "key":
				Input.key = w[1];
				Run(float.Parse(w[2]));
				Input.key = "";
				break;
			case "touch":
				Input.touches.Add(new Vector2(float.Parse(w[1]), float.Parse(w[2])));
				Run(float.Parse(w[3]));
				Input.touches.Clear();
				break;
			case "click":
				// The click lasts one frame, so only that frame's OnGUI sees it; (-1, -1) lies
				// outside any rect with non-negative corners.
				GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
				Frame();
				GUI.click = new Vector2(-1, -1);
				break;
			default:
				return usage;
		}
		StringBuilder r = new StringBuilder(string.Format("{0} at {1:F2} s\n", level, time));
		foreach (string d in GUI.drawn)
		{
			r.Append("  " + d + "\n");
		}
		foreach (GameObject o in GameObject.scene)
		{
			Vector3 p = o.transform.position;
			r.AppendFormat("  {0} ({1:F1}, {2:F1}, {3:F1}){4}\n", o.name, p.x, p.y, p.z, o.renderer == null ? "" : o.renderer.enabled ? " shown" : " hidden");
		}
		// Prints "none" when nothing played; clearing keeps each report to its own command's
		// sounds.
		r.Append("  sounds: " + string.Join(", ", AudioSource.played.DefaultIfEmpty("none")) + "\n");
		AudioSource.played.Clear();
		return r.ToString();
	}

	/// <summary>
	/// Runs seconds / deltaTime frames, rounded, so "wait 0.2" gives 10. A level loaded mid-run
	/// does not stop the loop; the rest of the frames run in the new level.
	/// </summary>
	static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
		{
			Frame();
		}
	}

	static void Frame()
	{
		// Count is read on each pass, so objects that a Start adds also get Start in this same
		// pass.
		for (int i = 0; i < GameObject.scene.Count; i++)
		{
			if (!GameObject.scene[i].started)
			{
				GameObject.scene[i].started = true;
				GameObject.scene[i].SendMessage("Start");
			}
		}
		Send("Update");
		Collide();
		foreach (IEnumerator c in MonoBehaviour.coroutines.ToArray())
		{
			if (!c.MoveNext())
			{
				MonoBehaviour.coroutines.Remove(c);
			}
		}
		GUI.drawn.Clear();
		Send("OnGUI");
		// Removes each object that was destroyed or has a destroyed ancestor, only after OnGUI, so
		// they still get all of this frame's messages.
		GameObject.scene.RemoveAll(o => UnityEngine.Object.destroyed.Any(d => Under(o.transform, d.transform)));
		UnityEngine.Object.destroyed.Clear();
		time += Time.deltaTime;
		// Levels change only at frame end; the frame that asked finishes in the old level.
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}

	static void Send(string method)
	{
		foreach (GameObject o in GameObject.scene.ToArray())
		{
			o.SendMessage(method);
		}
	}

	static bool Under(Transform t, Transform root)
	{
		for (; t != null; t = t.parent)
		{
			if (t == root)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Treats enabled colliders as spheres: a pair touches when centres are closer than the summed
	/// radii, e.g. airplane 1 plus pylon 1.5 gives 2.5. Each pair is tested once.
	/// </summary>
	static void Collide()
	{
		List<GameObject> solid = GameObject.scene.Where(o => o.collider != null && o.collider.enabled).ToList();
		HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
		for (int i = 0; i < solid.Count; i++)
		{
			for (int j = i + 1; j < solid.Count; j++)
			{
				GameObject a = solid[i], b = solid[j];
				System.Numerics.Vector3 d = a.transform.position - b.transform.position;
				if (d.Length() < a.collider.radius + b.collider.radius && now.Add((a, b)) && !touching.Contains((a, b)))
				{
					a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
					b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
				}
			}
		}
		// Pairs no longer overlapping drop out, so a later contact sends OnCollisionEnter again.
		touching = now;
	}

	/// <summary>
	/// Clears host state and builds the named level; an unknown name leaves the scene empty.
	/// PlayerPrefs and the scripts' static fields are not reset.
	/// </summary>
	public static void Load(string name)
	{
		level = name;
		time = 0;
		Application.levelToLoad = null;
		GUI.drawn.Clear();
		GameObject.scene.Clear();
		MonoBehaviour.coroutines.Clear();
		touching.Clear();
		if (name == "Title")
		{
			Make("TittleController").AddComponent<TittleController>();
			GameObject plane = Make("airplane", null, 0, 10, 0);
			plane.AddComponent<airplane>();
			Make("propeller", plane, 0, 0, 2).AddComponent<propera>();
			Make("propeller2", plane, 0, 1, 2).AddComponent<propera2>();
			Make("camera", plane, 0, 3, -15).AddComponent<sabCamera>();
		}
		else if (name == "Menu")
		{
			Make("MenuController").AddComponent<MenuController>();
			GameObject plane = Make("airplane", null, 0, 10, 0);
			plane.AddComponent<airplaneMenu>();
			Make("propeller", plane, 0, 0, 2).AddComponent<properaMenu>();
			Make("propeller2", plane, 0, 1, 2).AddComponent<properaMenu2>();
			Shown(Make("model0", plane)).AddComponent<AirDisplayZero>();
			Shown(Make("model1", plane)).AddComponent<AirDisplayOne>();
			Shown(Make("model2", plane)).AddComponent<AirDisplayTwo>();
			Make("Main Camera", plane, 0, 3, -15).AddComponent<menuCamera>();
			Sound("SEpush");
		}
		else if (name == "Game")
		{
			Make("GameController").AddComponent<GameController>().poleCount = 2;
			GameObject plane = Make("airplane", null, 0, 10, 0);
			airplane flight = plane.AddComponent<airplane>();
			// Made with new GameObject, not Make, so these templates stay out of the scene; only
			// their copies appear.
			flight.projectile = Shown(new GameObject("explosion"));
			flight.projectile2 = Shown(new GameObject("debris"));
			plane.AddComponent<Collider>().radius = 1;
			GameObject body = Make("body", plane);
			body.AddComponent<katamuki>();
			Shown(Make("model0", body)).AddComponent<AirDisplaySavedZero>();
			Shown(Make("model1", body)).AddComponent<AirDisplaySavedOne>();
			Shown(Make("model2", body)).AddComponent<AirDisplaySavedTwo>();
			Make("propeller", body, 0, 0, 2).AddComponent<propera>();
			Make("propeller2", body, 0, 1, 2).AddComponent<propera2>();
			Make("cameraPoint", plane, 0, 0, -5);
			Make("Main Camera", null, 11, 15, -21).AddComponent<mainCamera>();
			Make("sea").AddComponent<sea>();
			Gate(0, 100, 36);
			Gate(40, 200, -30);
			// Named after the sound, so GameObject.Find reaches it and AudioSource.Play records
			// that name.
			Sound("SEout");
			Sound("SEshout");
			Sound("SEpush");
		}
		else if (name == "Sample")
		{
			Make("Sample").AddComponent<Sample>();
		}
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		GameObject.scene.Add(o);
		return o;
	}

	static GameObject Shown(GameObject o)
	{
		o.AddComponent<Renderer>();
		return o;
	}

	static void Sound(string name)
	{
		GameObject o = Make(name);
		o.AddComponent<SEpush>();
		o.AddComponent<AudioSource>();
	}

	static void Gate(float x, float z, float turnSpeed)
	{
		// Pole at height 10 with a radius-4 collider; pylons sit 6 to each side, radius 1.5.
		GameObject gate = Make("pole", null, x, 10, z);
		gate.AddComponent<Collider>().radius = 4;
		pole p = gate.AddComponent<pole>();
		p.turnSpeed = turnSpeed;
		p.projectile = Shown(new GameObject("beam"));
		p.yajirushiObj = Shown(new GameObject("arrow"));
		p.yajirushiObj.AddComponent<Arrow>();
		p.pole1Obj = Make("pylon", gate, -6);
		p.pole2Obj = Make("pylon", gate, 6);
		p.pole1Obj.AddComponent<Collider>().radius = 1.5f;
		p.pole2Obj.AddComponent<Collider>().radius = 1.5f;
	}
}
