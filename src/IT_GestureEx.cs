/// <summary>
/// The app's gesture input. While DisableUserInteraction is set, gestures are not passed on to
/// the scene; the dialogs set it while they show.
/// </summary>
public class IT_GestureEx
{
	public static bool DisableUserInteraction = false;
}
