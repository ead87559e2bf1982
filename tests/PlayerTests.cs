using UnityEngine;
using Xunit;

public class PlayerTests : Level {
	Personaje1 player;
	Animator anim;
	Rigidbody2D body;

	public PlayerTests() {
		player = Add<Personaje1>("player");
		anim = player.gameObject.AddComponent<Animator>();
		body = player.gameObject.AddComponent<Rigidbody2D>();
		Engine.Run(3);
	}

	void Touch(string tag) {
		player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>(tag, 0, tag)));
	}

	void Tap(KeyCode key) {
		Input.Press(key);
		Engine.Run();
		Input.Release(key);
	}

	[Theory]
	[InlineData(KeyCode.Space, 0, true)]
	[InlineData(KeyCode.Mouse0, 600, true)]
	[InlineData(KeyCode.Mouse0, 200, false)]
	public void RunsThenJumpsTwiceAtMost(KeyCode key, float mouseX, bool jumps) {
		Assert.Equal(3, body.velocity.x, 4);
		Touch("Piso1");
		Engine.Run();
		Assert.Equal("Run", anim.state);
		Input.mousePosition = new Vector3(mouseX, 0, 0);
		foreach (float rise in new float[] { 6, 12, 12 }) {
			Tap(key);
			Assert.Equal(jumps ? rise : 0, body.velocity.y, 4);
			Assert.Equal(jumps ? "Jump1" : "Run", anim.state);
		}
		Assert.Equal(3, body.velocity.x, 4);
	}

	[Fact]
	public void HoldsOnWallClimbsThenVaultsTheLedge() {
		Touch("Muro1");
		Engine.Run();
		Assert.Equal("Wall1", anim.state);
		Assert.True(body.isKinematic);
		float y = player.transform.position.y;
		Tap(KeyCode.Space);
		Assert.Equal("Climb1", anim.state);
		Engine.Run(15);
		Assert.Equal(y, player.transform.position.y);
		Engine.Run(10);
		Assert.True(player.transform.position.y > y);
		Assert.False(body.isKinematic);

		y = player.transform.position.y;
		Touch("Encaramar1");
		Assert.Equal("Rideup1", anim.state);
		Engine.Run(30);
		Assert.Equal(5, player.transform.position.y - y, 1);
		y = player.transform.position.y;
		Engine.Run(10);
		Assert.Equal(y, player.transform.position.y);
	}

	[Fact]
	public void JetpackSpawnsEffectsOnceThrustsAndIgnoresTheFloor() {
		float x = player.transform.position.x;
		player.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("pack", 0, "Jetpack"));
		Engine.Run(2);
		Assert.Equal(0.3f, body.gravityScale);
		Assert.Equal(x, Assert.Single(Engine.scene, g => g.name == "e4(Clone)").transform.position.x);
		Assert.Equal(x, Assert.Single(Engine.scene, g => g.name == "e5(Clone)").transform.position.x);
		Input.Press(KeyCode.Space);
		Engine.Run(3);
		Input.Release(KeyCode.Space);
		Assert.Equal(0.9f, body.velocity.y, 4);
		Touch("Piso1");
		Engine.Run();
		Assert.NotEqual("Run", anim.state);
	}
}
