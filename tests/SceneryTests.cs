/*
 * Drives three scenery components through simulated frames, checking a blinking material colour, a
 * platform shuttling between two spots, and a texture offset scrolled by elapsed time.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : EngineTest
{
	[Fact]
	public void BlinkiBlinksItsMaterial()
	{
		var mine = new GameObject("Mine");
		var material = mine.AddComponent<Renderer>().material;
		mine.AddComponent<Blinki>();
		Engine.Frame(0.1f);
		Assert.Equal(Color.white, material.color);
		Engine.Frames(14, 0.1f);
		// After 1.5 seconds every channel, alpha included, sits at 1/255; 0.9 seconds later the
		// colour is white again.
		Assert.Equal(new Color(1 / 255f, 1 / 255f, 1 / 255f, 1 / 255f), material.color);
		Engine.Frames(9, 0.1f);
		Assert.Equal(Color.white, material.color);
	}

	[Fact]
	public void PlatformMovesToAndFroBetweenItsSpots()
	{
		var platform = new GameObject("Platform").AddComponent<MovingPlatform_JAVASCRIPT>();
		platform.OriginSpot = new GameObject("Origin").transform;
		platform.DestinationSpot = new GameObject("Destination").transform;
		platform.DestinationSpot.position = new Vector3(1, 0, 0);
		platform.Speed = 0.5f;
		Engine.Frames(2);
		Assert.True(platform.transform.position == platform.DestinationSpot.position);
		Engine.Frames(2);
		Assert.True(platform.transform.position == platform.OriginSpot.position);
		Engine.Frame();
		// One frame past the origin reaches 0.5, so each default frame covers half of the unit
		// gap.
		Assert.True(platform.transform.position == new Vector3(0.5f, 0, 0));
		Assert.False(platform.Switch);
	}

	[Fact]
	public void ScrollUVOffsetsTheTextureByTime()
	{
		var jeans = new GameObject("Jeans");
		var material = jeans.AddComponent<Renderer>().material;
		jeans.AddComponent<ScrollUV>().scrollSpeed_Y = 0.25f;
		Engine.Frames(2, 0.5f);
		// Two half-second frames make one second in total, and x reaches 0.5 even though only the
		// Y speed was set.
		Assert.Equal(0.5f, material.mainTextureOffset.x);
		Assert.Equal(0.25f, material.mainTextureOffset.y);
	}
}
