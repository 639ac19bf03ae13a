/*
 * Tests coin pickups, the drawn score and the finish's star rating against the shared static
 * score. Helpers build coins carrying the collider, animation and clip their scripts use, plus a
 * finish with hidden star objects. Tests feed triggers through SendMessage and advance frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests : EngineTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so resetting here keeps the static score from
	/// leaking between tests.
	/// </summary>
	public ScoreTests()
	{
		ScoreSystem.myScore = 0;
	}

	static T Coin<T>() where T : MonoBehaviour
	{
		var coin = new GameObject(typeof(T).Name);
		coin.AddComponent<Collider2D>();
		coin.AddComponent<Animation>();
		var script = coin.AddComponent<T>();
		// The clip is set by reflection because T is known only as a MonoBehaviour, so each coin
		// type must declare a public coinClip field.
		typeof(T).GetField("coinClip").SetValue(script, new AudioClip());
		return script;
	}

	static YouWon Finish()
	{
		var finish = new GameObject("Finish").AddComponent<YouWon>();
		finish.StarMenu = new GameObject("StarMenu");
		finish.Star1 = new GameObject("Star1");
		finish.Star2 = new GameObject("Star2");
		finish.Star3 = new GameObject("Star3");
		foreach (var hidden in new[] { finish.StarMenu, finish.Star1, finish.Star2, finish.Star3 })
			hidden.SetActive(false);
		return finish;
	}

	static bool[] Stars(YouWon finish) => new[] { finish.Star1.activeSelf, finish.Star2.activeSelf, finish.Star3.activeSelf };

	[Fact]
	public void CoinsAddToTheScoreAndGo()
	{
		var player = new GameObject("Car") { tag = "Player" }.AddComponent<Collider2D>();
		var coins = new MonoBehaviour[] { Coin<Coin5cScript>(), Coin<Coin25cScript>(), Coin<Coin100cScript>() };
		foreach (var coin in coins)
			coin.SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(130, ScoreSystem.myScore);
		Engine.Frame();
		Assert.All(coins, coin =>
		{
			Assert.True(coin.GetComponent<Animation>().isPlaying);
			Assert.Same(coin.GetType().GetField("coinClip").GetValue(coin), coin.GetComponent<AudioSource>().lastPlayed);
			// After one frame only the collider is destroyed; the coin itself survives until 1.1
			// seconds of frames have passed.
			Assert.True(coin.GetComponent<Collider2D>() == null && coin != null);
		});
		Engine.Frames(11, 0.1f);
		Assert.All(coins, coin => Assert.True(coin == null));
	}

	[Fact]
	public void OtherObjectsLeaveCoinsAlone()
	{
		var crate = new GameObject("Crate") { tag = "Crate" }.AddComponent<Collider2D>();
		var coin = Coin<Coin25cScript>();
		// A collider tagged Crate rather than Player must neither score nor disturb the coin.
		coin.SendMessage("OnTriggerEnter2D", crate);
		Engine.Frames(11, 0.1f);
		Assert.Equal(0, ScoreSystem.myScore);
		Assert.True(coin != null && coin.GetComponent<Collider2D>() != null);
	}

	[Fact]
	public void ScoreSystemResetsAndDrawsTheScaledScore()
	{
		ScoreSystem.myScore = 50;
		Screen.width = 960;
		Screen.height = 300;
		var score = new GameObject("Score").AddComponent<ScoreSystem>();
		score.GuiTexture = new Texture2D();
		Engine.Frame();
		// The first frame zeroes a score that was set before the component started.
		Assert.Equal(0, ScoreSystem.myScore);
		ScoreSystem.myScore = 25;
		Engine.Frame();
		// The score is drawn with a leading space, then the texture; a 960 by 300 screen yields
		// the asserted 0.5 and 0.25 scale factors.
		Assert.Equal(" 25", Engine.drawn[0].text);
		Assert.Same(score.GuiTexture, Engine.drawn[1].image);
		Assert.Equal(0.5f, Engine.drawn[0].matrix[0, 0], 5);
		Assert.Equal(0.25f, Engine.drawn[1].matrix[1, 1], 5);
	}

	[Fact]
	public void FinishShowsTheStarsAndPauses()
	{
		var player = new GameObject("Car") { tag = "Player" };
		var sound = player.AddComponent<AudioSource>();
		var finish = Finish();
		var hud = new[] { "Pause", "Reset", "Gas", "Brake", "Shoot", "Score" }.Select(name => new GameObject(name)).ToArray();
		finish.pauseBt = hud[0];
		finish.resetBt = hud[1];
		finish.gasBt = hud[2];
		finish.brakeBt = hud[3];
		finish.shootBt = hud[4];
		finish.scoresys = hud[5];
		ScoreSystem.myScore = 35;
		Engine.Frame();
		Assert.Equal(new[] { true, false, false }, Stars(finish));
		ScoreSystem.myScore = 65;
		Engine.Frame();
		Assert.Equal(new[] { true, true, false }, Stars(finish));
		ScoreSystem.myScore = 95;
		// Stars light as the score passes 35, 65 and 95; the last test shows that 30 lights none.
		Engine.Frames(5);
		Assert.Equal(new[] { true, true, true }, Stars(finish));
		Assert.True(finish.is3star);
		// A Player collider entering the finish removes every HUD object, disables the car's
		// AudioSource, shows the star menu and sets the time scale to zero.
		finish.SendMessage("OnTriggerEnter2D", player.AddComponent<Collider2D>());
		Engine.Frame();
		Assert.All(hud, button => Assert.True(button == null));
		Assert.False(sound.enabled);
		Assert.True(finish.StarMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ThirtyOrLessSetsNoStar()
	{
		var finish = Finish();
		ScoreSystem.myScore = 30;
		Engine.Frame();
		Assert.Equal(new[] { false, false, false }, Stars(finish));
		Assert.False(finish.is1star);
	}
}
