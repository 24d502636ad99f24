using UnityEngine;

/// <summary>
/// The splash screen of the Prerequisite scene. The error and network dialogs disable it while
/// they show.
/// </summary>
public class Splash : MonoBehaviour
{
}
