using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest()
	{
		Engine.Reset();
		foreach (var level in new[] { "Main Menu", "VehicleLevelSelector", "Level 1" })
			Engine.AddLevel(level, null);
	}

	protected static T Button<T>(string name) where T : MonoBehaviour
	{
		var gameObject = new GameObject(name);
		gameObject.AddComponent<SpriteRenderer>();
		var button = gameObject.AddComponent<T>();
		typeof(T).GetField("DownClick")?.SetValue(button, new Sprite());
		typeof(T).GetField("UpClick")?.SetValue(button, new Sprite());
		return button;
	}

	protected static void Click(MonoBehaviour button)
	{
		var renderer = button.GetComponent<SpriteRenderer>();
		button.SendMessage("OnMouseDown");
		Assert.Same(button.GetType().GetField("DownClick")?.GetValue(button), renderer.sprite);
		button.SendMessage("OnMouseUp");
		button.SendMessage("OnMouseUpAsButton");
		Assert.Same(button.GetType().GetField("UpClick")?.GetValue(button), renderer.sprite);
	}
}
