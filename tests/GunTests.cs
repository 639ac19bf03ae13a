using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GunTests : EngineTest
{
	static BulletScript Gun(string tag, Renderer flash)
	{
		var gun = new GameObject(tag) { tag = tag }.AddComponent<BulletScript>();
		gun.rocket = Engine.Prefab(tag + " rocket").AddComponent<Rigidbody2D>();
		gun.flash = flash;
		return gun;
	}

	static OnCollision Bullet()
	{
		var bullet = new GameObject("Bullet").AddComponent<OnCollision>();
		bullet.gameObject.AddComponent<Collider2D>();
		bullet.transform.position = new Vector3(4, 1, 0);
		return bullet;
	}

	[Fact]
	public void GunTurnsTowardsTheMouse()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		var gun = new GameObject("Gun").AddComponent<GunRotate>();
		gun.transform.position = new Vector3(0, -1, 0);
		Input.mousePosition = new Vector3(1080, 600, 0);
		Engine.Frame();
		Assert.True(gun.transform.right == new Vector3(MathF.Sqrt(0.5f), MathF.Sqrt(0.5f), 0));
	}

	[Fact]
	public void FireShootsARocketAndFlashesForOneFrame()
	{
		var flash = new GameObject("Flash").AddComponent<Renderer>();
		var gun = Gun("Shell", flash);
		gun.transform.position = new Vector3(2, 1, 0);
		gun.transform.eulerAngles = new Vector3(0, 0, 90);
		Engine.Frame();
		Assert.False(flash.enabled);
		Engine.PressButton("Fire1");
		Engine.Frame(0.01f);
		var rocket = GameObject.Find("Shell rocket(Clone)");
		Assert.True(rocket.transform.position == new Vector3(2, 1, 0));
		Assert.True(rocket.GetComponent<Rigidbody2D>().velocity == new Vector3(0, 10, 0));
		Assert.True(flash.enabled);
		Engine.Frame();
		Assert.False(flash.enabled);
	}

	[Fact]
	public void ShootButtonFiresBothGunsAndShowsTheFlash()
	{
		var flash = new GameObject("Muzzle") { tag = "Muzzle" }.AddComponent<Renderer>();
		Gun("Shell", flash);
		Gun("Bullet", flash);
		var button = Button<VehicleShootButton>("Shoot");
		Engine.Frames(7);
		Click(button);
		Assert.True(GameObject.Find("Shell rocket(Clone)") != null);
		Assert.True(GameObject.Find("Bullet rocket(Clone)") != null);
		Assert.True(flash.enabled);
	}

	[Fact]
	public void BulletIgnoresThePlayer()
	{
		var player = new GameObject("Car") { tag = "Player" }.AddComponent<Collider2D>();
		var bullet = new GameObject("Bullet").AddComponent<Collider2D>();
		bullet.gameObject.AddComponent<BulletIgnoreVehicles>();
		Engine.Frame();
		Assert.True(Physics2D.GetIgnoreCollision(player, bullet));
	}

	[Fact]
	public void BulletBreaksACrate()
	{
		var bullet = Bullet();
		bullet.crate = Engine.Prefab("Broken crate").transform;
		var crate = new GameObject("Crate") { tag = "Crate" };
		bullet.SendMessage("OnCollisionEnter2D", new Collision2D(crate));
		Engine.Frame();
		Assert.True(GameObject.Find("Broken crate(Clone)").transform.position == new Vector3(4, 1, 0));
		Assert.True(crate == null && bullet == null);
	}

	[Fact]
	public void BulletLeavesAHoleInTheTerrain()
	{
		var bullet = Bullet();
		bullet.bulletClip = new AudioClip();
		bullet.bullethole = Engine.Prefab("Hole").transform;
		bullet.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("Ground") { tag = "Terrain" }));
		Engine.Frame();
		Assert.Same(bullet.bulletClip, bullet.GetComponent<AudioSource>().lastPlayed);
		Assert.True(bullet.GetComponent<Collider2D>() == null);
		Assert.True(GameObject.Find("Hole(Clone)").transform.position == new Vector3(4, 1, 0));
		Engine.Frames(4, 0.1f);
		Assert.True(bullet != null);
		Engine.Frames(2, 0.1f);
		Assert.True(bullet == null);
	}

	[Fact]
	public void BrokenCratesAndShortLivedObjectsGo()
	{
		var pieces = new[] { "Right", "Left", "Center" }.Select(name => new GameObject(name).AddComponent<Animation>()).ToArray();
		var crate = new GameObject("Broken crate").AddComponent<DestroyedCrateScript>();
		crate.right = pieces[0].transform;
		crate.left = pieces[1].transform;
		crate.center = pieces[2].transform;
		var smoke = new GameObject("Smoke").AddComponent<DestroyScript>();
		smoke.destroy = 0.5f;
		Engine.Frames(4, 0.1f);
		Assert.True(smoke != null);
		Engine.Frames(5, 0.1f);
		Assert.True(smoke == null);
		Assert.All(pieces, piece => Assert.False(piece.IsPlaying("CrateDisappear")));
		Engine.Frames(3, 0.1f);
		Assert.All(pieces, piece => Assert.True(piece.IsPlaying("CrateDisappear")));
		Assert.True(crate != null);
		Engine.Frames(6, 0.1f);
		Assert.True(crate == null);
	}
}
