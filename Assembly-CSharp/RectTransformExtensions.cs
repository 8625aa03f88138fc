using UnityEngine;

public static class RectTransformExtensions {

	/// <summary>
	/// Sets the height through sizeDelta, so rect.height reads it back.
	/// </summary>
	public static void SetHeight(this RectTransform rt, float height){
		rt.sizeDelta = new Vector2(rt.sizeDelta.x, height);
	}
}
