using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	static GameObject Make (string name, float x, float y, Transform parent) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject runner;

	static void Runner () {
		GameObject ground = Make("Ground", 0, -.5f, null);
		ground.layer = 8;
		ground.AddComponent<Collider2D>().size = new Vector2(10, 1);
		GameObject r = runner = Make("Runner", 0, .15f, null);
		r.tag = "Player";
		r.AddComponent<Animator>();
		r.AddComponent<AudioSource>();
		r.AddComponent<Rigidbody2D>();
		r.AddComponent<Collider2D>().size = new Vector2(.2f, .32f);
		charController c = r.AddComponent<charController>();
		c.groundCheck = Make("groundCheck", 0, 0, r.transform).transform;
		c.wallCheckTop = Make("wallCheckTop", .15f, .3f, r.transform).transform;
		c.wallCheckBottom = Make("wallCheckBottom", .12f, .05f, r.transform).transform;
		c.whatIsGround = 1 << 8;
		c.deadBody = Make("deadBody", 0, 0, null);
		c.deadTorso = Make("deadTorso", 0, 0, c.deadBody.transform);
		c.deadTorso.AddComponent<Rigidbody2D>();
	}

	[Fact]
	public void TapStepsAndScores () {
		Application.levels = new System.Action[]{ Runner };
		Application.LoadLevel(0);
		Application.Frame();
		Application.Frame();
		Input.touches = new Touch[]{ new Touch { phase = TouchPhase.Began } };
		Application.Frame();
		Application.Frame();
		Assert.Equal(1, charController.currentScore);
		Assert.True(runner.transform.position.x > 0);
	}
}
