using UnityEngine;
using Xunit;

public class PropTests : Level {
	[Theory]
	[InlineData("Jugador", true)]
	[InlineData("Enemigo", false)]
	public void ItemIsPickedUpOnlyByThePlayer(string tag, bool picked) {
		Item item = Add<Item>("item", 5);
		Engine.Run();
		item.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("body", 0, tag));
		Engine.Run();
		Assert.Equal(picked, !Engine.scene.Contains(item.gameObject));
		Assert.Equal(picked, Find("e1(Clone)") != null);
		if (picked) Assert.Equal(5, Find("e1(Clone)").transform.position.x);
	}

	[Fact]
	public void ButtonPlaysItsEffectAfterTheDelay() {
		Button button = Add<Button>("button");
		button.effectToPlay = Engine.Prefab(new GameObject("spark")).transform;
		button.effectPos = new Vector3(1, 2, 3);
		Engine.Run();
		button.gameObject.SendMessage("OnMouseDown");
		Engine.Run(19);
		Assert.Null(Find("spark(Clone)"));
		Engine.Run();
		Assert.Equal(2, Find("spark(Clone)").transform.position.y);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CameraZoomMovesThenShowsTargetAndLeaves(bool parented) {
		CameraZoom zoom = Add<CameraZoom>("camera");
		GameObject parent = new GameObject("rig");
		if (parented) zoom.transform.parent = parent.transform;
		zoom.target = new GameObject("title");
		zoom.target.SetActive(false);
		zoom.finalx = 10;
		zoom.time = 1;
		zoom.delaystart = 0.05f;
		zoom.delayend = 0.2f;
		Engine.Run(3);
		Assert.Equal(0, zoom.transform.localPosition.x);
		Engine.Run(25);
		Assert.Equal(5, zoom.transform.localPosition.x, 3);
		Engine.Run(40);
		Assert.Equal(10, zoom.transform.localPosition.x);
		Assert.True(zoom.target.activeSelf);
		Assert.DoesNotContain(zoom.gameObject, Engine.scene);
		Assert.Equal(parented, !Engine.scene.Contains(parent));
	}

	[Fact]
	public void CatIsPushedForAtMostRepeatFrames() {
		Cat cat = Add<Cat>("cat");
		cat.gameObject.AddComponent<Rigidbody2D>();
		cat.activator = new GameObject("player");
		cat.repeat = 3;
		Engine.Run(5);
		Assert.Equal(15 * 0.02f * 3, cat.rigidbody2D.velocity.x, 4);
	}

	[Fact]
	public void LevitationWakesKicksReddensInCyclesAndFades() {
		Levitation prop = Add<Levitation>("prop");
		prop.gameObject.AddComponent<Rigidbody2D>();
		prop.gameObject.AddComponent<Renderer>().material.SetColor("_Color", new Color(0, 0, 1));
		prop.activator = new GameObject("player");
		prop.activator.transform.position = new Vector3(40, 0, 0);
		prop.probForce = 100;
		Engine.Run();
		Assert.True(prop.rigidbody2D.isKinematic);
		prop.activator.transform.position = new Vector3(3, 0, 0);
		Engine.Run(52);
		Assert.False(prop.rigidbody2D.isKinematic);
		Assert.True(prop.rigidbody2D.velocity.y > 0 && prop.rigidbody2D.angularVelocity > 0);
		Assert.Equal(5 / 255f, prop.renderer.material.GetColor("_Color").r);
		Engine.Run(301);
		Assert.Equal(9 / 255f, prop.renderer.material.GetColor("_Color").r);
		prop.activator.transform.position = new Vector3(20, 0, 0);
		Engine.Run();
		Assert.Equal(new Color(0, 0, 1), prop.renderer.material.GetColor("_Color"));
	}

	[Fact]
	public void SimpleActiveDropsOnApproach() {
		SimpleActive rock = Add<SimpleActive>("rock");
		rock.gameObject.AddComponent<Rigidbody2D>();
		rock.target = new GameObject("player");
		rock.target.transform.position = new Vector3(10, 0, 0);
		Engine.Run();
		Assert.True(rock.rigidbody2D.isKinematic);
		rock.target.transform.position = new Vector3(3, 0, 0);
		Engine.Run();
		Assert.False(rock.rigidbody2D.isKinematic);
		Assert.Null(rock.GetComponent<SimpleActive>());
	}

	[Fact]
	public void SimpleDestroyRemovesOnApproach() {
		SimpleDestroy wall = Add<SimpleDestroy>("wall");
		wall.target = new GameObject("player");
		wall.target.transform.position = new Vector3(600, 0, 0);
		Engine.Run();
		Assert.Contains(wall.gameObject, Engine.scene);
		wall.target.transform.position = new Vector3(100, 0, 0);
		Engine.Run();
		Assert.DoesNotContain(wall.gameObject, Engine.scene);
	}

	[Fact]
	public void EscapeLoadsTheIntro() {
		Add<GUIManager>("gui");
		Engine.Run();
		Input.Press(KeyCode.Escape);
		Engine.Run();
		Input.Release(KeyCode.Escape);
		Assert.Equal("introlvl", Application.loadedLevelName);
	}

	[Fact]
	public void AnimationLoopsWhenItStops() {
		Animation animation = Add<test1>("anim").gameObject.AddComponent<Animation>();
		Engine.Run();
		Assert.Equal("test", animation.clip);
		animation.Stop();
		Engine.Run();
		Assert.True(animation.isPlaying);
	}
}
