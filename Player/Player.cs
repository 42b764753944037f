// The Player does the engine's part for the game's scripts, and no more: the build list, what
// each scene would have set before Start (its controller and the few objects and fields that the
// scripts take from the scene), the frame loop and typed commands. See README.md.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>In play order, so that each Back_Fun that loads loadedLevel - 1 goes back a step.</summary>
	public static readonly string[] BuildList = { "Main_Menu", "Scene1", "Scene2", "Scene3", "scene4", "Scene5", "Scene6", "Scene7", "Scene8", "Scene10", "Scene9", "Blueberry_Scene" };

	static void Main()
	{
		Start();
		for (string line; (line = Console.ReadLine()) != null;) Run(line);
	}

	/// <summary>Starts the game at Main_Menu.</summary>
	public static void Start()
	{
		Engine.Reset();
		Engine.BuildList = BuildList;
		Engine.Wire = Wire;
		Load("Main_Menu");
	}

	/// <summary>The scene loads at the end of one frame, and the next frame runs its Start.</summary>
	static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		try
		{
			switch (w[0])
			{
				case "load":
					Load(w[1]);
					break;
				case "wait":
					Frames(w[1]);
					break;
				case "send":
					if (w.Length > 3) GameObject.Find(w[1]).SendMessage(w[2], int.Parse(w[3]));
					else GameObject.Find(w[1]).SendMessage(w[2]);
					Engine.Frame();
					break;
				case "click":
					GameObject clicked = GameObject.Find(w[1]);
					Click(clicked, clicked.transform.position);
					break;
				case "drag":
					GameObject dragged = GameObject.Find(w[1]);
					Vector3 from = dragged.transform.position, to = new Vector3(Number(w[2]), Number(w[3]), from.z);
					Press(dragged, from);
					for (int i = 1; i <= 10; i++)
					{
						Point(Vector3.Lerp(from, to, i / 10f));
						Engine.Frame();
					}
					Frames(w.Length > 4 ? w[4] : "0");
					Engine.Release();
					Engine.Frame();
					break;
				case "tap":
					var place = new Vector3(Number(w[1]), Number(w[2]));
					Physics.Raycast(Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(place)), out RaycastHit hit, 100f);
					Click(hit.collider?.gameObject, place);
					break;
				case "move":
					Transform moved = GameObject.Find(w[1]).transform;
					moved.localPosition = new Vector3(Number(w[2]), Number(w[3]), moved.localPosition.z);
					break;
				case "key":
					Input.keyHeld = Enum.Parse<KeyCode>(w[1]);
					Engine.Frame();
					Frames(w.Length > 2 ? w[2] : "0");
					Input.keyHeld = KeyCode.None;
					break;
				case "show":
					Console.WriteLine(Show(w[1]));
					break;
				default:
					Console.WriteLine("Unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("Bad command: " + line);
		}
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Frames(string seconds)
	{
		for (int i = (int)Math.Round(Number(seconds) * 60); i > 0; i--) Engine.Frame();
	}

	static void Point(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);

	/// <summary>The pointer goes down at the place, on the object, for one frame.</summary>
	static void Press(GameObject pressed, Vector3 place)
	{
		Point(place);
		Engine.PressOn(pressed);
		Engine.Frame();
	}

	/// <summary>Pressed for one frame, released the next.</summary>
	static void Click(GameObject pressed, Vector3 place)
	{
		Press(pressed, place);
		Engine.Release();
		Engine.Frame();
	}

	/// <summary>One line: place, scale and turn, then what the object holds.</summary>
	public static string Show(string name)
	{
		if (name == "Cursor") return "Cursor visible=" + Cursor.visible;
		GameObject o = Engine.Objects.Where(g => g.name == name).OrderBy(g => !g.activeInHierarchy).FirstOrDefault();
		if (o == null) return name + " not found";
		Transform t = o.transform;
		string line = name + " position=" + Text(t.position) + " scale=" + Text(t.localScale) + " rotation=" + Text(t.rotation.eulerAngles.z);
		if (o.TryGetComponent(out tk2dSprite sprite)) line += " sprite=" + sprite.spriteName + " alpha=" + Text(sprite.color.a);
		if (o.TryGetComponent(out tk2dTextMesh mesh)) line += " text=" + mesh.text;
		if (o.TryGetComponent(out AudioSource audio)) line += " audio=" + (audio.isPlaying ? "playing" : "stopped");
		if (o.TryGetComponent(out ParticleSystem particles)) line += " particles=" + (particles.isPlaying ? "playing" : "stopped");
		if (o.TryGetComponent(out tk2dSpriteAnimator animator)) line += " animator=" + (!animator.Playing ? "stopped" : animator.Paused ? "paused" : "playing");
		if (o.TryGetComponent(out tk2dButton button)) line += " button=" + button.ActionUp + " enabled=" + button.enabled;
		if (t.parent != null) line += " parent=" + t.parent.name;
		if (!o.activeSelf) line += " active=False";
		return line;
	}

	static string Text(float f) => (Math.Round(f, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);

	static string Text(Vector3 v) => "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")";

	/// <summary>What each scene holds before Start: its controller on the object that the scripts
	/// look it up by, and the objects and fields that the scripts take from the scene.</summary>
	static void Wire(string scene)
	{
		switch (scene)
		{
			case "Main_Menu":
				Controller<MainMenuScript>("Main_Menu");
				Path("chef_path", new Vector3(-7f, 0.5f), new Vector3(-4.5f, 1f), new Vector3(-3.2f, 0.3f));
				Path("name_path", new Vector3(0.5f, 5f), new Vector3(0.5f, 2.6f), new Vector3(0.6f, 1.9f));
				Path("pie_bowl_path", new Vector3(7f, -1.5f), new Vector3(3f, -1f), new Vector3(1.6f, -1.7f));
				break;
			case "Scene1":
				var menu = Controller<Scene1Script>("Scene1");
				(menu.panel, menu.bttn, menu.center) = Carousel();
				break;
			case "Scene2":
				Controller<Scene2Script>("Scene2");
				break;
			case "Blueberry_Scene":
				Controller<blueberryScene_script>("mixing_scene");
				break;
			case "Scene3":
				Controller<Scene3Script>("Scene3");
				break;
			case "scene4":
				Controller<Scene4Script>("Scene4");
				break;
			case "Scene5":
				Controller<Scene5Script>("Scene5").M_text = new GameObject("timer").AddComponent<tk2dTextMesh>();
				Button("oven", "Opening_oven", new Vector3(3.2f, 1f));
				Button("off", "Oven_on", new Vector3(1.07f, 1.1f));
				break;
			case "Scene6":
				var syrup = Controller<Scene6script>("Scene6");
				syrup.Srup_Item = Prefabs("Srup_Item", "Syrup");
				syrup.panel = Panels(2);
				Pie();
				break;
			case "Scene7":
				var fruit = Controller<Scene7_Script>("Scene7");
				fruit.fruit_Item = Prefabs("fruit_Item", "fruit");
				fruit.panel = Panels(1);
				Pie();
				break;
			case "Scene8":
				Controller<scene8_Script>("Scene8").panel = Panels(1);
				break;
			case "Scene10":
				Controller<Scene10Script>("Scene10").panel = Panels(1);
				break;
			case "Scene9":
				Controller<Scene9_Script>("Scene9");
				break;
		}
	}

	static T Controller<T>(string name) where T : MonoBehaviour
	{
		Engine.Controller = new GameObject(name);
		return Engine.Controller.AddComponent<T>();
	}

	static void Path(string name, params Vector3[] nodes)
	{
		var path = new GameObject(name).AddComponent<iTweenPath>();
		path.pathName = name;
		path.nodes.AddRange(nodes);
	}

	/// <summary>The pie choice carousel: a panel with five buttons 300 apart, and a centre at x 0
	/// outside the panel.</summary>
	public static (RectTransform panel, Button[] bttn, RectTransform center) Carousel()
	{
		var panel = new GameObject("panel").AddComponent<RectTransform>();
		var buttons = new Button[5];
		for (int i = 0; i < buttons.Length; i++)
		{
			var place = new GameObject("Button" + (i + 1)).AddComponent<RectTransform>();
			place.SetParent(panel);
			place.anchoredPosition = new Vector2(300 * i, 0);
			buttons[i] = place.gameObject.AddComponent<Button>();
		}
		return (panel, buttons, new GameObject("center").AddComponent<RectTransform>());
	}

	static void Button(string name, string actionUp, Vector3 place)
	{
		var button = new GameObject(name).AddComponent<tk2dButton>();
		button.transform.position = place;
		button.ActionUp = actionUp;
		button.targetObject = Engine.Controller;
	}

	/// <summary>Three toppings with that tag, outside the scene.</summary>
	static GameObject[] Prefabs(string name, string tag)
	{
		return Enumerable.Range(1, 3).Select(i =>
		{
			GameObject prefab = Engine.Prefab(name + i);
			prefab.tag = tag;
			prefab.AddComponent<BoxCollider>();
			return prefab;
		}).ToArray();
	}

	static GameObject[] Panels(int count)
	{
		return Enumerable.Range(0, count).Select(i =>
		{
			var panel = new GameObject("panel" + i);
			panel.transform.localPosition = new Vector3(0f, -250f);
			return panel;
		}).ToArray();
	}

	/// <summary>The pie, its collider over the tap area (x -1.95 to 1.99, y -1.46 to 2.17). The
	/// later scenes move it and destroy it before going home, so it is kept across loads.</summary>
	static void Pie()
	{
		if (Engine.Objects.Any(o => o.name == "apple-pie")) return;
		var pie = new GameObject("apple-pie");
		pie.transform.position = new Vector3(0.02f, 0.355f);
		pie.AddComponent<BoxCollider>().size = new Vector3(3.94f, 3.63f, 1f);
		UnityEngine.Object.DontDestroyOnLoad(pie);
	}
}
