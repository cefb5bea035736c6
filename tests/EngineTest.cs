using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the editor's part for each test: a clean engine and fresh static fields (a new run), a
/// player, an on-screen open button, and scripts whose inspector fields are filled with objects of
/// their own.
/// </summary>
public abstract class EngineTest
{
	// The game's static fields as a new run has them.
	static readonly (FieldInfo, object)[] firstValues = typeof(Player).Assembly.GetTypes()
		.Where(t => !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsInitOnly && !f.IsLiteral)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected readonly GameObject player;
	protected readonly GUITexture button;

	protected EngineTest()
	{
		Host.Reset();
		foreach (var (field, value) in firstValues) field.SetValue(null, value);
		player = Host.Create("Player", "Player");
		Host.Add<Collider>(player);
		button = Host.Add<GUITexture>(Host.Create("OpenButton"));
		button.pixelInset = new Rect(1100, 100, 100, 100);
	}

	/// <summary>An object with the script, a trigger collider, audio and animation, its fields filled.</summary>
	protected T Make<T>(string name = null, bool trigger = true) where T : MonoBehaviour, new()
	{
		var go = Host.Create(name ?? typeof(T).Name);
		Host.Add<Collider>(go).isTrigger = trigger;
		Host.Add<AudioSource>(go);
		Host.Add<Animation>(go);
		Host.Add<Rigidbody>(go);
		var script = Host.Add<T>(go);
		Fill(script);
		return script;
	}

	protected MonoBehaviour MakeOf(Type type) =>
		(MonoBehaviour)GetType().GetMethod(nameof(Make), BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(type).Invoke(this, new object[] { null, true });

	protected static Animation Anim(Component c) => c.GetComponent<Animation>();

	protected static Animation Anim(GameObject o) => o.GetComponent<Animation>();

	/// <summary>NGUI's click: the OnClick message, the given number of times.</summary>
	protected static void Click(Component target, int times = 1)
	{
		for (int i = 0; i < times; i++) target.gameObject.SendMessage("OnClick");
	}

	/// <summary>Fills every empty inspector field as the scene would.</summary>
	protected void Fill(object script)
	{
		foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			object value = null;
			if (f.FieldType == typeof(GUITexture)) value = button;
			else if (f.FieldType == typeof(AudioClip)) value = Host.Clip(f.Name);
			else if (f.FieldType == typeof(AudioClip[])) value = new[] { Host.Clip(f.Name) };
			else if (f.FieldType == typeof(GameObject)) value = Part(f.Name);
			else if (f.FieldType == typeof(Sprite)) value = new Sprite { name = f.Name };
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
				value = Attach(Part(f.Name), f.FieldType);
			f.SetValue(script, value);
		}
	}

	static GameObject Part(string name)
	{
		var go = Host.Create(name);
		Host.Add<Collider>(go);
		Host.Add<Rigidbody>(go);
		Host.Add<Animation>(go);
		Host.Add<AudioSource>(go);
		Host.Add<Animator>(go);
		return go;
	}

	/// <summary>The player's own script on the player, its fields filled.</summary>
	protected Player PlayerScript()
	{
		var script = Host.Add<Player>(player);
		Fill(script);
		return script;
	}

	/// <summary>The interact button pressed: Player.onClick, then a frame.</summary>
	protected static void Interact(Player p)
	{
		p.onClick();
		Frames();
	}

	static object Attach(GameObject go, Type type) => typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null)
		?? typeof(Host).GetMethod(nameof(Host.Add)).MakeGenericMethod(type).Invoke(null, new object[] { go });

	protected static void Frames(int n = 1)
	{
		for (int i = 0; i < n; i++) Host.Step();
	}

	/// <summary>The player starts touching the script's collider.</summary>
	protected void Enter(Component target)
	{
		Host.Touch(player.GetComponent<Collider>(), target.GetComponent<Collider>());
		Frames();
	}

	protected void Exit(Component target)
	{
		Host.Untouch(player.GetComponent<Collider>(), target.GetComponent<Collider>());
		Frames();
	}

	/// <summary>A tap that begins on the open button.</summary>
	protected void Tap()
	{
		Host.Tap(button);
		Frames();
	}

	protected static bool Played(string clip) => Host.sounds.Any(s => s.clip != null && s.clip.name == clip);
}
