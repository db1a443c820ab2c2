using UnityEngine;

/// <summary>
/// Named in Core only; nothing calls a member of it.
/// </summary>
public class TutorialManager : MonoBehaviour
{
}
