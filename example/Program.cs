using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds a small level of the real components, runs frames and presses keys.
/// </summary>
class Program {
	static void Main() {
		Application.LoadLevel("level1");
		GameObject floor = new GameObject("floor") { tag = "Piso1" };
		Collider2D ground = floor.AddComponent<Collider2D>();

		GameObject player = new GameObject("player") { tag = "Jugador" };
		player.AddComponent<Personaje1>();
		Animator anim = player.AddComponent<Animator>();
		Rigidbody2D body = player.AddComponent<Rigidbody2D>();

		GameObject alert = new GameObject("alert camera");
		alert.SetActive(false);
		GameObject enemy = new GameObject("enemy");
		enemy.transform.position = new Vector3(15, 0, 0);
		ENEMYTYPEB chaser = enemy.AddComponent<ENEMYTYPEB>();
		chaser.target = player;
		chaser.alertCamera = alert.AddComponent<Camera>();
		chaser.alertVision = 8;

		new GameObject("gui").AddComponent<GUIManager>();

		Engine.Run();
		player.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
		for (int frame = 1; frame <= 60; frame++) {
			if (frame == 10 || frame == 25) Input.Press(KeyCode.Space);
			if (frame == 50) Input.Press(KeyCode.Escape);
			Engine.Run();
			Input.Release(KeyCode.Space);
			Input.Release(KeyCode.Escape);
			if (frame % 5 == 0)
				Console.WriteLine("frame {0}: player ({1:F2}, {2:F2}) velocity ({3:F2}, {4:F2}) {5}, enemy ({6:F2}, {7:F2}), alert {8}, level {9}",
					frame, player.transform.position.x, player.transform.position.y, body.velocity.x, body.velocity.y,
					anim.state, enemy.transform.position.x, enemy.transform.position.y, alert.activeSelf, Application.loadedLevelName);
		}
	}
}
