using UnityEngine;
using Xunit;

// The engine is static state: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Stage {

	/// <summary>
	/// Empties the scene, as loading a level does.
	/// </summary>
	public static void Clear(){
		Application.LoadLevel("");
		Engine.Frame(0);
		Time.timeScale = 1;
	}

	public static void Run(float seconds, float frame = 0.1f){
		for(float t = frame; t < seconds + 1e-4f; t += frame){
			Engine.Frame(frame);
		}
	}
}
