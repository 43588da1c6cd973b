/*
 * Checks the scene from Program through single frames and through joystick and cursor calls. It
 * asserts on the enemy's position, pause flag and animation, on fired bullets, on the player's
 * animation and on the cursor. Time.deltaTime and GameObject's list of objects are static and
 * carry over between tests, even though BuildScene replaces the objects.
 */
using UnityEngine;
using Xunit;
using static Program;

public class Tests {
	/// <summary>
	/// Unlike Program.Frames, this updates only the enemy, and it returns the enemy so a check can
	/// follow in one expression.
	/// </summary>
	static GameObject Frames(Vector3 playerAt, int count) {
		player.transform.position = playerAt;
		for (int i = 0; i < count; i++) enemy.SendMessage("Update");
		return enemy;
	}

	[Fact]
	public void EnemyChasesBetween60And70AndResumesItsWalkOutOfRange() {
		BuildScene();
		Assert.Equal(2, Frames(new Vector3(0, 0, 65), 1).transform.position.z);
		Assert.False(enemy.GetComponent<hoMove>().paused);
		Assert.True(Frames(new Vector3(0, 0, 50), 1).GetComponent<hoMove>().paused);
		Assert.Equal(2, Frames(new Vector3(0, 0, 90), 1).transform.position.z);
		Assert.False(enemy.GetComponent<hoMove>().paused);
	}

	[Fact]
	public void EnemyInRangeShootsEverySecondUnlessItHasNoHp() {
		BuildScene();
		Time.deltaTime = 0.25f;
		// The player is 50 units from the enemy at the origin; four frames of 0.25 seconds make
		// the one second after which "shoot" is expected.
		Vector3 playerAt = new Vector3(30, 0, 40);
		Assert.Null(Frames(playerAt, 3).GetComponent<Animator>().state);
		Assert.Equal("shoot", Frames(playerAt, 1).GetComponent<Animator>().state);
		// FindLast gives the newest tagged object, which is the fired copy and not the template.
		// The expected velocity (12, 0, 16) is the direction (0.6, 0, 0.8) toward the player times
		// the speed 20.
		GameObject bullet = GameObject.FindGameObjectWithTag("EnemyBullet");
		Assert.Equal(0, Vector3.Distance(new Vector3(12, 0, 16), bullet.GetComponent<Rigidbody>().velocity), 3);
		enemy.GetComponent<DamageManager>().hp = 0;
		Frames(playerAt, 8);
		Assert.Same(bullet, GameObject.FindGameObjectWithTag("EnemyBullet"));
	}

	[Fact]
	public void JoystickPlaysWalkRunAndIdleOnThePlayerUntilDisabled() {
		BuildScene();
		Assert.Same(player.transform, joystick.YAxisTransform);
		Animator animator = player.GetComponent<Animator>();
		joystick.Drag(new Vector2 { y = -0.3f });
		Assert.Equal("walk", animator.state);
		joystick.Drag(new Vector2 { y = 0.5f });
		Assert.Equal("run", animator.state);
		joystick.Release();
		Assert.Equal("idle", animator.state);
		joystick.gameObject.SendMessage("OnDisable");
		joystick.Drag(new Vector2 { y = 0.8f });
		Assert.Equal("idle", animator.state);
	}

	[Fact]
	public void MouseLockHidesAndLocksTheCursorThenShowsAndFreesIt() {
		MouseLock.MouseLocked = true;
		Assert.False(Cursor.visible);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		MouseLock.MouseLocked = false;
		Assert.True(Cursor.visible);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
	}
}
