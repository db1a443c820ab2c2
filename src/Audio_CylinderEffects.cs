using UnityEngine;

// Audio script for all sounds dealing with cylinder FX
// I.E. highlighting and cylinder impact

public class Audio_CylinderEffects : MonoBehaviour
{
    //Audio sources for the highlight and impact sounds
    [SerializeField]
    private AudioSource cylinderHighlight;

    [SerializeField]
    private AudioSource cylinderImpact;

    /// <summary>
    /// Seconds skipped from the start of the clip on each play.
    /// </summary>
    [SerializeField]
    private float highlightSkip = 0.2f;

    [SerializeField]
    private float impactSkip = 0.5f;

    //Play the highlight sound
    public void PlayCylinderHighlight()
    {
        // The offset is set before Play so playback starts from it; it should stay below the
        // clip's length.
        cylinderHighlight.time = highlightSkip;
        cylinderHighlight.Play();
    }

    //Play the impact sound
    public void PlayCylinderImpact()
    {
        cylinderImpact.time = impactSkip;
        cylinderImpact.Play();
    }
}
