/*
 * Concrete subclass of MultiTargetAbstractBehaviour that adds nothing; everything is inherited.
 */
using UnityEngine;

public class MultiTargetBehaviour : MultiTargetAbstractBehaviour
{
}
