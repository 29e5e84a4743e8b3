/*
 * When QCAR is enabled at Start, replaces every material slot of the renderer with maskMaterial. A
 * single-slot renderer gets it as its shared material, and others get a new array filled with it.
 */
using UnityEngine;

public class MaskOutBehaviour : MaskOutAbstractBehaviour
{
    void Start()
    {
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            int numMaterials = renderer.materials.Length;
            
            if (numMaterials == 1)
            {
                renderer.sharedMaterial = maskMaterial;
            }
            else
            {
                Material[] materials = new Material[numMaterials];
                
                for (int i = 0; i < numMaterials; ++i)
                {
                    materials[i] = maskMaterial;
                }
                
                renderer.sharedMaterials = materials;
            }
        }
    }
}
