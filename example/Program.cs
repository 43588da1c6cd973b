// The start: does the engine's part, building a scene and playing its frames.
using System;
using UnityEngine;

public class Program {
	/// <summary>
	/// Public and static so the tests, which import Program statically, drive the same objects;
	/// each BuildScene call replaces them.
	/// </summary>
	public static GameObject player, enemy;
	public static EasyJoystick joystick;
	static GameObject[] scene;

	/// <summary>
	/// Adds every component before any message is sent, because SendMessage reaches only components
	/// already present. Then OnEnable and Start run on player, enemy and pad, in that order, before
	/// any Update.
	/// </summary>
	public static void BuildScene() {
		player = new GameObject { tag = "Player" };
		player.AddComponent<Animator>();
		enemy = new GameObject();
		enemy.AddComponent<hoMove>();
		enemy.AddComponent<DamageManager>();
		enemy.AddComponent<Animator>();
		EnemyController controller = enemy.AddComponent<EnemyController>();
		controller.player = player.transform;
		// The bullet template is itself a tagged object, so FindGameObjectWithTag returns it until
		// a fired copy exists.
		controller.EnemyBullet = new GameObject { tag = "EnemyBullet" };
		controller.EnemyBullet.AddComponent<Rigidbody>();
		controller.EnemyBulletSpawn = new GameObject().transform;
		controller.speed = 20;
		GameObject pad = new GameObject();
		joystick = pad.AddComponent<EasyJoystick>();
		joystick.JoystickName = "Move_Turn_JoyStick";
		pad.AddComponent<JoystickEvent>().playerJoyStick = joystick;
		scene = new[] { player, enemy, pad };
		foreach (GameObject g in scene) { g.SendMessage("OnEnable"); g.SendMessage("Start"); }
	}

	public static void Main() {
		BuildScene();
		// At 0.25 seconds per frame, the four frames at z 50 add up to one second.
		Time.deltaTime = 0.25f;
		Frames(65, 1);
		Frames(50, 4);
		Animator animator = player.GetComponent<Animator>();
		foreach (float y in new[] { 0.3f, 0.8f }) {
			joystick.Drag(new Vector2 { y = y });
			Console.WriteLine($"drag y {y}: player plays {animator.state}");
		}
		joystick.Release();
		Console.WriteLine("release: player plays " + animator.state);
		foreach (bool locked in new[] { true, false }) {
			MouseLock.MouseLocked = locked;
			Console.WriteLine($"MouseLocked {locked}: cursor visible {Cursor.visible}, {Cursor.lockState}");
		}
	}

	/// <summary>
	/// Places the player first, then sends Update to every scene object once per frame, and prints
	/// the enemy only after the last frame.
	/// </summary>
	static void Frames(float playerZ, int count) {
		player.transform.position = new Vector3(0, 0, playerZ);
		for (int i = 0; i < count; i++)
			foreach (GameObject g in scene) g.SendMessage("Update");
		Vector3 p = enemy.transform.position;
		Console.WriteLine($"player at z {playerZ}: enemy at ({p.x}, {p.y}, {p.z}), paused {enemy.GetComponent<hoMove>().paused}, plays {enemy.GetComponent<Animator>().state}");
	}
}
