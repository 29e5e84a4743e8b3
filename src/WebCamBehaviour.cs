using UnityEngine;

/// <summary>
/// Unity adds a Camera to this GameObject if it lacks one.
/// </summary>
[RequireComponent (typeof(Camera))]
public class WebCamBehaviour : WebCamAbstractBehaviour
{
    // No additional members required
}
