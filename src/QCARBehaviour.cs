/*
 * Requires a Camera on its object and, when constructed, sets the inherited mAndroidUnityPlayer to
 * a new AndroidUnityPlayer.
 */
using UnityEngine;

[RequireComponent (typeof(Camera))]
public class QCARBehaviour : QCARAbstractBehaviour
{
    private QCARBehaviour()
    {
        mAndroidUnityPlayer = new AndroidUnityPlayer();
    }
}
