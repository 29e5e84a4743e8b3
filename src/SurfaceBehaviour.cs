/*
 * An empty subclass; SurfaceAbstractBehaviour supplies all of its behaviour.
 */
using UnityEngine;

public class SurfaceBehaviour : SurfaceAbstractBehaviour
{
}
