using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does a scene's part for the scripts under test: one fresh object a name, each at its own place, shared by every
// script whose field has that name (or a name made the same), with the components the scripts look up on it.
// Buttons and animators start disabled, as the scenes have them until a script enables them.
class Scene
{
	/// <summary>
	/// Names match whatever their case, so a field Key and an object key are one object.
	/// </summary>
	readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
	readonly bool flat;

	// Set while the game plays on in the same run: a new scene then keeps the state that the scenes before left.
	public static bool sameRun;

	// Plays the scenes one after another in the same run, each keeping the state that the ones before left.
	public static void PlayOn(params Action[] scenes)
	{
		sameRun = true;
		try
		{
			foreach (var play in scenes)
				play();
		}
		finally
		{
			// Cleared even when a scene fails, so the next test starts fresh.
			sameRun = false;
		}
	}

	// A fresh start of the game: a new scene and no static state left from another run. Flat scenes are the 2D ones.
	public Scene(bool flat = false)
	{
		this.flat = flat;
		Player.Reset();
		// Every static field of the game's assembly that is neither const nor readonly goes back
		// to null or zero. In the same run they keep their values.
		if (!sameRun)
			foreach (var type in typeof(GameManager).Assembly.GetTypes())
				foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						field.SetValue(null, null);
	}

	public GameObject this[string name]
	{
		get
		{
			if (!objects.TryGetValue(name, out var made))
			{
				objects[name] = made = new GameObject(name);
				// Each new object sits one unit further along x than the one before (the third at
				// x = 3), so no two share a place and a drag touches only the object it reached.
				made.transform.position = new Vector3(objects.Count, 0, 0);
				made.AddComponent<BoxCollider>();
				made.AddComponent<BoxCollider2D>();
				made.AddComponent<MeshRenderer>();
				made.AddComponent<tk2dSprite>();
				made.AddComponent<NewDragForNewScenes>();
				made.AddComponent<AudioSource>();
				made.AddComponent<ParticleSystem>();
				made.AddComponent<Animator>().enabled = false;
				made.AddComponent<tk2dButton>().enabled = false;
			}
			return made;
		}
	}

	public void Off<T>(params string[] names) where T : Behaviour
	{
		foreach (var name in names)
			this[name].GetComponent<T>().enabled = false;
	}

	public void Hide(params string[] names)
	{
		foreach (var name in names)
			this[name].SetActive(false);
	}

	public void Same(string name, params string[] others)
	{
		foreach (var other in others)
			objects[other] = this[name];
	}

	public GameObject[] Children(string parent, int count, string tag = "Untagged")
	{
		var children = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			children[i] = this[parent + "/" + i];
			children[i].tag = tag;
			children[i].transform.parent = this[parent].transform;
		}
		return children;
	}

	public T Add<T>(string host, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		this[host].tag = tag;
		var script = this[host].AddComponent<T>();
		// Only public fields of type GameObject, AudioSource or ParticleSystem are filled, each
		// from the object of the field's name. Other fields keep their defaults.
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, this[field.Name]);
			else if (field.FieldType == typeof(AudioSource))
				field.SetValue(script, this[field.Name].GetComponent<AudioSource>());
			else if (field.FieldType == typeof(ParticleSystem))
				field.SetValue(script, this[field.Name].GetComponent<ParticleSystem>());
		return script;
	}

	// The player presses a button: only an enabled one sends its message to the script's object.
	public void Press(string button, MonoBehaviour script, string message)
	{
		Assert.True(On<tk2dButton>(button), button + " is not enabled");
		script.gameObject.SendMessage(message);
	}

	public bool On<T>(string name) where T : Behaviour => this[name].GetComponent<T>().enabled;

	// The player drags one object onto another: it follows the pointer there, and if it got there they touch.
	public void DragTo(string dragged, string target, float then = 0.5f)
	{
		// The dragged object gets there only if its drag script moves it. If it stays put, nothing
		// touches.
		Input.mousePosition = this[target].transform.position;
		this[dragged].SendMessage("OnMouseDrag");
		var at = this[dragged].transform.position - this[target].transform.position;
		// Within 0.001 along x and y together counts as arrived.
		if (Math.Abs(at.x) + Math.Abs(at.y) < 0.001f)
			Touch(dragged, target);
		Player.Run(then);
	}

	// The physics: two active objects whose colliders are on meet, and each is told of the other's collider.
	public void Touch(string a, string b)
	{
		GameObject one = this[a], other = this[b];
		if (!one.activeInHierarchy || !other.activeInHierarchy)
			return;
		// Flat scenes meet through 2D colliders and the others through 3D ones. The target is told
		// first.
		if (flat && one.GetComponent<BoxCollider2D>().enabled && other.GetComponent<BoxCollider2D>().enabled)
		{
			other.SendMessage("OnTriggerEnter2D", one.GetComponent<BoxCollider2D>());
			one.SendMessage("OnTriggerEnter2D", other.GetComponent<BoxCollider2D>());
		}
		if (!flat && one.GetComponent<BoxCollider>().enabled && other.GetComponent<BoxCollider>().enabled)
		{
			other.SendMessage("OnTriggerEnter", one.GetComponent<BoxCollider>());
			one.SendMessage("OnTriggerEnter", other.GetComponent<BoxCollider>());
		}
	}

	// Where the object goes in the next frames.
	public string Moves(string name)
	{
		var before = this[name].transform.position;
		Player.Run(0.1f);
		var d = this[name].transform.position - before;
		if (Math.Abs(d.x) < 0.0001f && Math.Abs(d.y) < 0.0001f)
			return "still";
		// The larger axis gives the direction, and equal moves count as up or down.
		if (Math.Abs(d.x) > Math.Abs(d.y))
			return d.x > 0 ? "right" : "left";
		return d.y > 0 ? "up" : "down";
	}

	public static void At(float x, float y, Vector3 position)
	{
		// Checked to 2 decimal places.
		Assert.Equal(x, position.x, 2);
		Assert.Equal(y, position.y, 2);
	}
}
