using UnityEngine;

/// <summary>
/// The Etcetera plugin's listener. The plugin raises nothing that the game handles (it only
/// schedules notifications and opens share, mail and review pages), so there is nothing to
/// listen to.
/// </summary>
public class EtceteraCustomAndroidEventListener : MonoBehaviour
{
}
