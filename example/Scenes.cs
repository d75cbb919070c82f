using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of the build settings: for each build index, the objects that the scene's
/// scripts look up, laid out as the scripts expect them. Every object carries the plain parts
/// that the scripts may ask of it (Renderer, tk2dSprite, AudioSource, ParticleSystem).
/// </summary>
public static class Scenes
{
	static readonly tk2dSpriteCollectionData sprites = new tk2dSpriteCollectionData ();

	public static void Register ()
	{
		sprites.spriteNames.Clear ();
		sprites.spriteNames.AddRange (new string[] {
			"ship 3 (1)", "ship 4 (2)", "Ship 1 (8)", "Ship 1 (9)", "teature-01", "teature-03", "teature-04",
			"water-01", "water-03", "water-04", "flag (1)", "flag (2)", "flag (3)", "flag (4)", "flag (5)",
			"Decoration-01", "Decoration-02", "Decoration-03", "Star-01", "Star-02", "Star-03", "Star-04", "Star-05",
			"Sticker-01", "Sticker-02", "Sticker-03", "Sticker-04"
		});
		// The title scene: none of its scripts is in the code.
		Player.Register (0, () => { });
		Player.Register (1, Selection);
		Player.Register (2, Collection);
		Player.Register (3, Wash);
		Player.Register (4, Decoration);
	}

	static void Selection ()
	{
		Build<Selection_Scene> ("Board Waterparticles Next Back Pool1 Pool2 Pool3 Pool4 Showerparticles ShowerSound MoveSound Nextscene", "Back");
		Place ("Board 0 7, Next 7.2 -6, Back -7.2 -6, Pool1 0.94 -0.07, Pool2 8.97 -0.07, Pool3 8.97 -0.07, Pool4 8.97 -0.07, Back_button -7.5 4");
		// Each ship stands in its pool and slides with it.
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Ship" + i).transform.parent = GameObject.Find ("Pool" + i).transform;
			GameObject.Find ("Ship" + i).transform.localPosition = new Vector3 (0f, 0f, 0f);
		}
	}

	static void Collection ()
	{
		Build<Collection_Scene> ("Tool1 Tool2 Tool3 Tool4 Tool5 Tool6 Tool7 Tool8 Starsparticles CompoleteSound", "T2 T3 T4 T12");
		Place ("T9 -3 -2, Soap -1 -2, tyre 1 -2, Brush1 3 -2, T2 -3 -3.2, T3 -1 -3.2, T4 1 -3.2, T12 3 -3.2, next_button 9 -2.5");
		for (int i = 1; i <= 8; i++) {
			Place ("Tool" + i, i - 4.5f, 3f);
			GameObject.Find ("Tool" + i).GetComponent<tk2dSprite> ().color = new Color (0.25f, 0.25f, 0.25f, 1f);
		}
		Scale ("Tool2 Tool4 Tool7 Tool8", 0f);
	}

	static void Wash ()
	{
		Build<Wash_Scene> ("Ship1 Ship2 Ship3 Ship4 glass13 glass12 Mud Mud1 Mud2 Mud3 Waterlayer121 Flag Garbage Garbage1 Garbage2 Garbage3 " +
			"Soaplayer Soaplayer1 Soaplayer2 Soaplayer3 Cracks Cracks1 Cracks2 Cracks3 Crack1 Particles1 Particles2 Particles3 Particles4 " +
			"Starparticles StarParticles1234 sounds StarSounds StarSounds1 picktool Brush Soap Pipe Towel Drill DrillMachine BrushSound " +
			"Brushparticles Drillingparticles DrillingSound newtyre newtyre1 newtyre2 Arrow Arrow1 Arrow2 Arrow3 Arrow4 Arrow5 Arrow6 " +
			"Arrows Arrows1 flagbaar PickingSound Rect Rect123 BG SoapParticles SoapSound pipeparticles WaterSound TowelSound Cap " +
			"Mango Banana Apple Cherry Choclate Cream1 Strawbery Sugar Milk Milk1 Jug Basket Basketparticles MoveSound1",
			"Button_1 Button_2 Button_3 Button_4 Button_5 Button_6 Button_7 Button_8 Tyrebtn Tyre Tyre1 Tyre2 Mirrorbtn glass glass1");
		Place ("Ship1 0.5 -0.3, Ship2 0.5 -0.3, Ship3 0.5 -0.3, Ship4 0.5 -0.3, glass 1.24 0.98, glass1 -0.63 0.21, glass12 -0.63 0.21, " +
			"glass13 1.24 0.98, Cracks 1.24 0.98, Cracks2 -0.63 0.21, Mud 0.5 -0.5, Mud1 -1.7 -1.3, Mud2 2.6 -0.9, Mud3 0.65 -0.02, " +
			"Waterlayer121 0.5 -0.3, Soaplayer -1.8 -0.9, Soaplayer1 0.5 -0.8, Soaplayer2 2.2 -0.8, Soaplayer3 -0.7 0.4, " +
			"Rect 0.45 -0.4, Rect123 0.45 -0.4, BG 0 0, Garbage 1.656 -0.004, Garbage1 -2.33 -0.34, Garbage2 -2.56 -1.81, " +
			"Garbage3 2.27 -1.76, Crack1 2.36 -0.18, Cracks1 -1 0.8, Cracks3 2.9 -1.3, DrillMachine 4.2 1.8, Flag -0.9 1.04, " +
			"picktool 0.117 -6, Brush 0.117 -7, Soap 0.117 -8, Pipe 0.117 -9, Towel 0.117 -10, Drill 0.117 -11, " +
			"Tyre -1.47 -1.19, Tyre1 -0.91 -1.16, Tyre2 -0.25 -1.13, newtyre -9 -2.37, newtyre1 -9 -2.37, newtyre2 -9 -2.37, " +
			"Tyrebtn -9 1.63, Mirrorbtn -9 1.63, flagbaar 0 6, Nextbtn 9 -0.08, Basket 4.5 -2.5, Cap 3.4 1.4, " +
			"Arrow -3.5 3.3, Arrow1 3.4 1.7, Arrow2 2.36 0.4, Arrow3 -1 1.3, Arrow4 2.9 -0.8, Arrow5 1.24 1.6, Arrow6 -0.63 0.9, " +
			"Arrows 2.6 -0.3, Arrows1 0.65 0.6, Mango -4.5 2.8, Banana -4 2.8, Apple -3.5 2.8, Cherry -3 2.8, Choclate -2.5 2.8, " +
			"Cream1 -2 2.8, Strawbery -1.5 2.8, Sugar -1 2.8, Milk -0.5 2.8, Milk1 0 2.8, Jug 0.5 2.8");
		for (int i = 1; i <= 8; i++)
			Place ("Button_" + i, -9.16f, 2.4f - 1.2f * ((i - 1) % 4));
		for (int i = 1; i <= 5; i++) {
			GameObject.Find ("flag" + i).transform.parent = GameObject.Find ("flagbaar").transform;
			GameObject.Find ("flag" + i).transform.localPosition = new Vector3 (i - 3f, 0f, 0f);
		}
		Size ("Rect", 2.6f, 1.6f);
		Size ("Rect123", 7f, 3f);
		Size ("Mud1", 1f, 0.8f);
		Size ("Mud2", 1f, 0.8f);
		Size ("BG", 20f, 12f);
		Scale ("glass13", 0f);
		Alpha ("Ship1 Ship2 Ship3 Ship4 Soaplayer Soaplayer1 Soaplayer2 Soaplayer3 Waterlayer121 Arrow Arrows Arrows1 Arrow3 Arrow4 Arrow5 Arrow6", 0f);
		GameObject.Find ("Cap").transform.localRotation = Quaternion.Euler (0f, 0f, 30f);
		foreach (string name in "picktool Drill DrillMachine".Split (' ')) {
			GameObject.Find (name).AddComponent<CollisionScript123> ();
			Collider (name, 0.4f, true);
		}
		foreach (string name in "Garbage Garbage1 Garbage2 Garbage3 Crack1 Cracks1 Cracks3".Split (' '))
			Collider (name, 0.5f, !name.StartsWith ("Cracks"));
		foreach (string name in "Mango Banana Apple Cherry Choclate Cream1 Strawbery Sugar Milk Milk1 Jug DrillMachine".Split (' '))
			GameObject.Find (name).AddComponent<DDrag> ();
		Path ("path2", -1f, 0.8f);
		Path ("path3", 2.9f, -1.3f);
	}

	static void Decoration ()
	{
		Build<Decoration_Scene> ("Flag Ship1 Ship2 Ship3 Ship4 Balloon Stars Stickers sounds Particles1 Particles2 Particles3 Particles4 " +
			"Starparticles Starparticles1 StarParticles1234 text final_particles finalsounds", "Button_1 Button_2 Button_3");
		Place ("Flag 2.9 0.2, Ship1 0.5 -0.3, Ship2 0.5 -0.3, Ship3 0.5 -0.3, Ship4 0.5 -0.3, Balloon -1.2 -0.1, Stars 0.8 0.9, " +
			"Stickers 0.4 -0.7, Button_1 -9.16 1.5, Button_2 -9.16 0, Button_3 -9.16 -1.5, Next_button 9.34 -2.8, " +
			"Home_Button -1.5 6, Replay_Button 1.5 6, text 0 6");
		Scale ("Ship1 Ship2 Ship3 Ship4 Balloon Stars Stickers", 0f);
	}

	/// <summary>
	/// One object for every name, the object named after the script that carries it, and a button
	/// for each NAMEAction: on NAME, sending "NAMEAction" to the script, off for the names given.
	/// The script's public GameObject fields point at the objects of their names.
	/// </summary>
	static void Build<T> (string names, string switchedOn) where T : MonoBehaviour, new()
	{
		foreach (string name in names.Split (' '))
			Obj (name);
		GameObject host = new GameObject (typeof(T).Name);
		T script = host.AddComponent<T> ();
		foreach (MethodInfo m in typeof(T).GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			if (!m.Name.EndsWith ("Action"))
				continue;
			string name = m.Name.Substring (0, m.Name.Length - "Action".Length);
			GameObject go = GameObject.Find (name) ?? Obj (name);
			tk2dButton button = go.AddComponent<tk2dButton> ();
			button.targetObject = host;
			button.messageName = m.Name;
			button.enabled = Array.IndexOf (switchedOn.Split (' '), name) < 0;
			go.AddComponent<BoxCollider> ();
		}
		foreach (FieldInfo f in typeof(T).GetFields ())
			if (f.FieldType == typeof(GameObject))
				f.SetValue (script, GameObject.Find (f.Name));
	}

	static GameObject Obj (string name)
	{
		GameObject go = new GameObject (name);
		go.AddComponent<Renderer> ();
		go.AddComponent<tk2dSprite> ().Collection = sprites;
		go.AddComponent<AudioSource> ();
		go.AddComponent<ParticleSystem> ();
		return go;
	}

	/// <summary>Places objects from a list of "NAME X Y" separated by commas.</summary>
	static void Place (string layout)
	{
		foreach (string entry in layout.Split (',')) {
			string[] w = entry.Trim ().Split (' ');
			Place (w [0], float.Parse (w [1], CultureInfo.InvariantCulture), float.Parse (w [2], CultureInfo.InvariantCulture));
		}
	}

	static void Place (string name, float x, float y)
	{
		GameObject.Find (name).transform.position = new Vector3 (x, y, 0f);
	}

	static void Scale (string names, float s)
	{
		foreach (string name in names.Split (' '))
			GameObject.Find (name).transform.localScale = new Vector3 (s, s, s);
	}

	static void Alpha (string names, float a)
	{
		foreach (string name in names.Split (' '))
			GameObject.Find (name).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, a);
	}

	static void Size (string name, float w, float h)
	{
		GameObject.Find (name).renderer.size = new Vector2 (w, h);
	}

	static void Collider (string name, float size, bool enabled)
	{
		BoxCollider2D box = GameObject.Find (name).AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (size, size);
		box.enabled = enabled;
	}

	/// <summary>An iTween path of four points around x,y.</summary>
	static void Path (string name, float x, float y)
	{
		iTweenPath path = new GameObject (name).AddComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes.AddRange (new Vector3[] {
			new Vector3 (x - 0.2f, y, 0f), new Vector3 (x, y + 0.2f, 0f), new Vector3 (x + 0.2f, y, 0f), new Vector3 (x, y - 0.2f, 0f)
		});
	}
}
