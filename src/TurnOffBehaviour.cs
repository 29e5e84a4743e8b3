using UnityEngine;

public class TurnOffBehaviour : TurnOffAbstractBehaviour
{
    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        // Only when QCAR is enabled; otherwise the mesh is kept and drawn normally.
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            // Find the attached mesh renderer:
            MeshRenderer meshRenderer =
                                 GetComponent<MeshRenderer>();

            // Prevent the mesh renderer from rendering:
            Destroy (meshRenderer);

            // Find the attached mesh filter:
            MeshFilter meshFilter =
                                 GetComponent<MeshFilter>();

            // Remove the mesh to make sure nothing is drawn:
            Destroy (meshFilter);
        }
    }
}
