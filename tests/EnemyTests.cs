using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Level {
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ChaserFollowsFacesAlertsOnceAndLeaves(bool enemy3) {
		GameObject go = new GameObject("enemy");
		go.transform.position = new Vector3(10, 0, 0);
		ENEMYTYPEB enemy = enemy3 ? go.AddComponent<Enemy3>() : go.AddComponent<ENEMYTYPEB>();
		enemy.target = new GameObject("player");
		enemy.alertCamera = Add<Camera>("alert");
		enemy.alertCamera.gameObject.SetActive(false);
		enemy.dx = 1;
		enemy.dy = 2;
		enemy.dz = 3;
		Engine.Run();
		Assert.Equal(10 - 6 * 0.02f, go.transform.position.x, 4);
		Assert.Equal(-1, go.transform.localScale.x);
		Assert.True(enemy.alertCamera.gameObject.activeSelf);
		Vector3 alert = enemy.alertCamera.transform.position;
		Assert.Equal(go.transform.position.x + 1, alert.x);
		Assert.Equal(2, alert.y);
		Assert.Equal(-4.8f, alert.z, 4);
		Engine.Run(55);
		Assert.False(enemy.alertCamera.gameObject.activeSelf);
		enemy.target.transform.position = new Vector3(1000, 0, 0);
		Engine.Run();
		Assert.Equal(1, go.transform.localScale.x);
		Assert.DoesNotContain(go, Engine.scene);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void HopperJumpsOffTheFloorAndLands(bool animated) {
		Enemy2 enemy = Add<Enemy2>("enemy", 10);
		enemy.gameObject.AddComponent<Rigidbody2D>();
		Animator anim = enemy.gameObject.AddComponent<Animator>();
		if (animated) enemy.ANIM = anim;
		enemy.target = new GameObject("player");
		enemy.activeAlert = false;
		Engine.Run();
		Collision2D floor = new Collision2D(Add<Collider2D>("floor", 0, "Piso1"));
		enemy.gameObject.SendMessage("OnCollisionExit2D", floor);
		Assert.Equal(animated ? 5 : 0, enemy.rigidbody2D.velocity.y);
		Assert.Equal(animated ? "Jump" : null, anim.state);
		enemy.gameObject.SendMessage("OnCollisionEnter2D", floor);
		Assert.Equal(animated ? "Move" : null, anim.state);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ShooterFollowsWithOffsetAndFires(bool armed) {
		Enemy1 enemy = Add<Enemy1>("enemy", 10);
		enemy.go = new GameObject("player");
		enemy.shootTime = 5;
		enemy.shootSpeed = 0.1f;
		if (armed) enemy.Proyectil = Engine.Prefab(Add<Proyectil1>("shot").gameObject);
		Engine.Run();
		Assert.Equal(9.9f, enemy.transform.position.x, 4);
		Assert.Equal(0.05f, enemy.transform.position.y, 4);
		if (armed) Assert.Equal(9.9f, Find("shot(Clone)").transform.position.x, 4);
		Engine.Run(5);
		Proyectil1[] shots = Engine.scene.Where(g => g.name == "shot(Clone)").Select(g => g.GetComponent<Proyectil1>()).ToArray();
		Assert.Equal(armed ? 2 : 0, shots.Length);
		Assert.All(shots, s => Assert.Same(enemy.go, s.go));
		Assert.All(shots, s => Assert.Equal(0.1f, s.speed));
	}

	[Fact]
	public void ShotHomesAndBurstsOnAnythingButItsShooter() {
		Proyectil1 shot = Add<Proyectil1>("shot", 10);
		shot.go = new GameObject("player");
		shot.speed = 0.1f;
		Engine.Run();
		Assert.Equal(9, shot.transform.position.x, 4);
		shot.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>("Enemigo1")));
		Engine.Run();
		Assert.Contains(shot.gameObject, Engine.scene);
		shot.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>("wall")));
		Engine.Run();
		Assert.DoesNotContain(shot.gameObject, Engine.scene);
		Assert.Equal(8.1f, Find("Fireworks(Clone)").transform.position.x, 4);
	}
}
