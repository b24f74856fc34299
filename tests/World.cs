using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world with nothing saved, the example's build list in use.</summary>
public abstract class World
{
	protected World()
	{
		Engine.DataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-standin-tests");
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Scenes.Use();
	}

	/// <summary>Loads a scene of the build list, as the game would, and runs its first frame.</summary>
	protected static void Load(int index)
	{
		Engine.Load(index);
		Engine.Frame();
	}

	protected static T Find<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}
}
