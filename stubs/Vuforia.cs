// Stand-in for Vuforia (QCAR), which is not on these machines: the abstract bases that src/*Behaviour.cs
// derive from, the types they name, and the tracker's part of a trackable. Only the members that
// src/ and its example call; the camera, the tracker and the renderer are not rebuilt.
using System.Collections.Generic;
using UnityEngine;

public interface ITrackableEventHandler
{
    void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public abstract class TrackableBehaviour : MonoBehaviour
{
    public enum Status
    {
        NOT_FOUND,
        UNKNOWN,
        UNDEFINED,
        DETECTED,
        TRACKED,
        EXTENDED_TRACKED,
    }

    public string TrackableName;
    Status mStatus = Status.UNKNOWN;
    List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

    public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
    {
        mHandlers.Add(trackableEventHandler);
    }

    /// <summary>
    /// The tracker's part: it found, tracks or lost this trackable. Every registered handler hears
    /// the previous and the new status.
    /// </summary>
    public void OnTrackerUpdate(Status newStatus)
    {
        Status previousStatus = mStatus;
        mStatus = newStatus;
        foreach (ITrackableEventHandler handler in mHandlers)
            handler.OnTrackableStateChanged(previousStatus, newStatus);
    }
}

public abstract class ImageTargetAbstractBehaviour : TrackableBehaviour { }
public abstract class MarkerAbstractBehaviour : TrackableBehaviour { }
public abstract class MultiTargetAbstractBehaviour : TrackableBehaviour { }
public abstract class WordAbstractBehaviour : TrackableBehaviour { }
public abstract class PropAbstractBehaviour : TrackableBehaviour { }
public abstract class SurfaceAbstractBehaviour : TrackableBehaviour { }

public abstract class BGRenderingAbstractBehaviour : MonoBehaviour { }
public abstract class KeepAliveAbstractBehaviour : MonoBehaviour { }
public abstract class SetBGCameraLayerAbstractBehaviour : MonoBehaviour { }
public abstract class SmartTerrainAbstractBehaviour : MonoBehaviour { }
public abstract class TextRecoAbstractBehaviour : MonoBehaviour { }
public abstract class UserDefinedTargetBuildingAbstractBehaviour : MonoBehaviour { }
public abstract class VirtualButtonAbstractBehaviour : MonoBehaviour { }
public abstract class WebCamAbstractBehaviour : MonoBehaviour { }
public abstract class TurnOffAbstractBehaviour : MonoBehaviour { }

public abstract class MaskOutAbstractBehaviour : MonoBehaviour
{
    public Material maskMaterial;
}

public interface IAndroidUnityPlayer
{
}

/// <summary>
/// Vuforia's player hooks into Android's activity; there is no activity to hook into here.
/// </summary>
public class AndroidUnityPlayer : IAndroidUnityPlayer
{
}

public abstract class QCARAbstractBehaviour : MonoBehaviour
{
    protected IAndroidUnityPlayer mAndroidUnityPlayer;
}

public static class QCARRuntimeUtilities
{
    /// <summary>
    /// QCAR runs while the scene holds a QCARBehaviour.
    /// </summary>
    public static bool IsQCAREnabled()
    {
        return Object.FindObjectsOfType<QCARAbstractBehaviour>().Length > 0;
    }
}

public interface IBehaviourComponentFactory
{
}

/// <summary>
/// Vuforia's factory adds its behaviours to the objects it makes; no caller here asks it to.
/// </summary>
public class VuforiaBehaviourComponentFactory : IBehaviourComponentFactory
{
}

public static class BehaviourComponentFactory
{
    public static IBehaviourComponentFactory Instance;
}

/// <summary>
/// Vuforia draws a trackable's wireframe with it; the renderer is not rebuilt, so it draws nothing.
/// </summary>
public class WireframeBehaviour : MonoBehaviour
{
}
