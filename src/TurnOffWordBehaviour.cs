using UnityEngine;

/// <summary>
/// Like TurnOffBehaviour, but it removes a child named "Text" instead of the mesh filter.
/// </summary>
public class TurnOffWordBehaviour : MonoBehaviour
{
    void Awake()
    {
        // Nothing is removed unless QCAR is enabled; a missing "Text" child is skipped.
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            // Find the attached mesh renderer:
            MeshRenderer meshRenderer =
                                 GetComponent<MeshRenderer>();
            
            // Prevent the mesh renderer from rendering:
            Destroy(meshRenderer);
            
            // Find the attached text:
            Transform text = transform.FindChild ("Text");
            
            // Remove the text to make sure nothing is drawn:
            if (text != null)
            {
                Destroy(text.gameObject);
            }
        }
    }
}
