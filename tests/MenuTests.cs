using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>
	/// AssertPlaying finds each of these by name and checks its Animation, so every name here must
	/// exist with an Animation before it runs.
	/// </summary>
	static readonly string[] menu = { "StartButton", "Start", "OptionsButton", "Options", "ExitButton", "Exit" };
	static readonly string[] panel = { "OptionsBackground", "Speaker", "No", "Yes", "BackButton", "Back", "GFXBackground", "GFXLow", "GFXHigh", "GFXText" };

	[Fact]
	public void MainMenuButtonsLoadTheirLevels()
	{
		Application.LoadLevel("Main Menu");
		Click(Button<Start>("Start"));
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
		// Each start button is clicked from a freshly loaded menu, so the level-name assertion
		// reflects that click alone.
		Application.LoadLevel("Main Menu");
		Click(Button<StartDisable1ex>("Start"));
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
		// timeScale is zeroed first so the later check for 1 proves Begin restores it.
		Time.timeScale = 0;
		Click(Button<Begin>("Begin"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void StartDisableHidesItsTargetAfterATenth()
	{
		var target = new GameObject("Target");
		new GameObject("Disabler").AddComponent<StartDisable>().target1 = target;
		// The target is still on after four frames and off after seven, which brackets the moment
		// of hiding without pinning it.
		Engine.Frames(4);
		Assert.True(target.activeSelf);
		Engine.Frames(3);
		Assert.False(target.activeSelf);
	}

	[Fact]
	public void QuitButtonsQuit()
	{
		Click(Button<Exit>("Exit"));
		Assert.True(Engine.quitAsked);
		// Cleared so the second assertion proves acceptexit asks to quit by itself.
		Engine.quitAsked = false;
		Click(Button<acceptexit>("Yes"));
		Assert.True(Engine.quitAsked);
	}

	[Fact]
	public void OptionsOpensAndClosesThePanel()
	{
		var cam = new GameObject("Main Camera").AddComponent<Camera>();
		cam.gameObject.AddComponent<Animation>();
		foreach (var name in menu.Concat(panel))
			new GameObject(name).AddComponent<Animation>();
		var options = Button<Options>("OptionsClick");
		var back = Button<OptionsBack>("BackClick");
		options.cam = back.cam = cam;
		// All menu and panel objects exist before this first frame runs.
		Engine.Frame();
		Click(options);
		// Opening plays the camera move, fades the menu out and fades the panel in; Back reverses
		// both fades.
		AssertPlaying(cam, "CameraMenuOptions", "FadeOut", "FadeIn");
		Click(back);
		AssertPlaying(cam, "CameraMenuOptionsBack", "FadeIn", "FadeOut");
	}

	static void AssertPlaying(Camera cam, string camera, string menuFade, string panelFade)
	{
		Assert.True(cam.GetComponent<Animation>().IsPlaying(camera));
		Assert.All(menu, name => Assert.True(GameObject.Find(name).GetComponent<Animation>().IsPlaying(menuFade)));
		Assert.All(panel, name => Assert.True(GameObject.Find(name).GetComponent<Animation>().IsPlaying(panelFade)));
	}

	[Fact]
	public void SpeakerButtonsSetTheVolumeAndTint()
	{
		var off = Button<AudioListenerOff>("No");
		var renderer = off.GetComponent<SpriteRenderer>();
		off.SendMessage("OnMouseEnter");
		// Hover tints No red and Yes green; leaving restores white.
		Assert.Equal(new Color(1, 0, 0, 1), renderer.color);
		off.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, renderer.color);
		Engine.Click(off.gameObject);
		Assert.Equal(0, AudioListener.volume);
		var on = Button<AudioListenerOn>("Yes");
		on.SendMessage("OnMouseEnter");
		Assert.Equal(new Color(0, 1, 0, 1), on.GetComponent<SpriteRenderer>().color);
		Engine.Click(on.gameObject);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void GraphicsButtonsSetTheQualityLevel()
	{
		var low = Button<GFXLow>("GFXLow");
		var renderer = low.GetComponent<SpriteRenderer>();
		low.SendMessage("OnMouseEnter");
		Assert.Same(low.DownClick, renderer.sprite);
		low.SendMessage("OnMouseExit");
		Assert.Same(low.UpClick, renderer.sprite);
		// High is clicked first so the drop to 0 shows Low's own effect.
		Engine.Click(Button<GFXHigh>("GFXHigh").gameObject);
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Engine.Click(low.gameObject);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void LinkButtonsOpenTheirAddresses()
	{
		Click(Button<Facebook>("Facebook"));
		Assert.Equal("https://www.facebook.com/ExampleGamePage", Engine.openedURL);
		Click(Button<google>("Google"));
		Assert.Equal("https://plus.google.com/000000000000000000000", Engine.openedURL);
		Click(Button<twitter>("Twitter"));
		Assert.Equal("https://twitter.com/example_account", Engine.openedURL);
		Click(Button<Rate>("Rate"));
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game", Engine.openedURL);
	}

	[Fact]
	public void CarChooserLeavesOnlyTheChosenVehicle()
	{
		var spawner = new GameObject("CarSpawner").AddComponent<CarSpawner>();
		// Vehicles one and three start set, so the check shows choosing Sport clears the other
		// flags and leaves only isVehTwo.
		spawner.isVehOne = spawner.isVehThree = true;
		var chooser = new GameObject("Sport").AddComponent<CarChooser>();
		chooser.objectWithOtherScript = spawner.transform;
		chooser.target1 = new GameObject("SportPreview").AddComponent<Animation>().gameObject;
		chooser.isSport = true;
		Engine.Click(chooser.gameObject);
		Assert.True(chooser.target1.GetComponent<Animation>().IsPlaying("VehSelected"));
		Assert.Equal(new[] { false, true, false, false }, new[] { spawner.isVehOne, spawner.isVehTwo, spawner.isVehThree, spawner.isVehFour });

		var next = Button<VehicleSelectionFade>("Next");
		next.target = new GameObject("VehicleSel").AddComponent<Animation>().gameObject;
		next.target1 = new GameObject("LevelSel").AddComponent<Animation>().gameObject;
		Click(next);
		Assert.True(next.target.GetComponent<Animation>().IsPlaying("VehicleSelFadeOut"));
		Assert.True(next.target1.GetComponent<Animation>().IsPlaying("LevelSelFadeIn"));
		Click(Button<LevelSelectionFade>("Back"));
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}
}
