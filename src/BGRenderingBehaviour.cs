/*
 * An empty subclass; all of its behaviour is inherited from BGRenderingAbstractBehaviour.
 */
using UnityEngine;

public class BGRenderingBehaviour : BGRenderingAbstractBehaviour
{
}
