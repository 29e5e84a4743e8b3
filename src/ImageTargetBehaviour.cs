/*
 * A concrete subclass that adds no members to ImageTargetAbstractBehaviour.
 */
using UnityEngine;

public class ImageTargetBehaviour : ImageTargetAbstractBehaviour
{
}
