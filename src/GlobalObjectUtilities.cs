using UnityEngine;

public static class GlobalObjectUtilities
{
	/// <summary>
	/// The Camera of the top UI camera, the scene's root "UITopCamera", which draws the dialogs
	/// shown above the rest of the UI.
	/// </summary>
	public static Camera UITopCamera
	{
		get { return GameObject.Find("UITopCamera").GetComponent<Camera>(); }
	}
}
