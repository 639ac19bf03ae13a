using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void StartButtonLoadsVehicleSelection()
	{
		Application.LoadLevel("Main Menu");
		Click(Button<Start>("Start"));
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
	}
}
