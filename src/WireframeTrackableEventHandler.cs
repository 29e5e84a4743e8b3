/*
 * Shows or hides a tracked target's content as tracking changes. Start registers this handler with
 * the TrackableBehaviour on the same object. Each state change then counts DETECTED or TRACKED as
 * found and any other status as lost. Found enables, and lost disables, every Renderer, Collider
 * and WireframeBehaviour on this object and its children, then logs the trackable's name.
 */
using UnityEngine;

public class WireframeTrackableEventHandler : MonoBehaviour,
                                              ITrackableEventHandler
{
    private TrackableBehaviour mTrackableBehaviour;

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // If the object has no TrackableBehaviour, no handler is registered and state-change
        // callbacks never reach this component.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // The previous status is ignored, so a repeated found or lost state simply re-applies the
        // same enabled flags.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }

    private void OnTrackingFound()
    {
        Renderer[] rendererComponents =
                                GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents =
                                GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeBehaviours =
                                GetComponentsInChildren<WireframeBehaviour>(true);

        // Enable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = true;
        }

        // Enable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = true;
        }

        // Enable wireframe renderer
        foreach (WireframeBehaviour component in wireframeBehaviours)
        {
            component.enabled = true;
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }

    private void OnTrackingLost()
    {
        Renderer[] rendererComponents =
                                GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents =
                                GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeBehaviours =
                                GetComponentsInChildren<WireframeBehaviour>(true);

        // Disable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }

        // Disable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }

        // Disable wireframe renderer
        foreach (WireframeBehaviour component in wireframeBehaviours)
        {
            component.enabled = false;
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }
}
