/*
 * On Awake, installs a new VuforiaBehaviourComponentFactory as the shared
 * BehaviourComponentFactory.Instance.
 */
using UnityEngine;

public class ComponentFactoryStarterBehaviour : MonoBehaviour
{
    void Awake()
    {
        BehaviourComponentFactory.Instance = new VuforiaBehaviourComponentFactory();
    }
}
