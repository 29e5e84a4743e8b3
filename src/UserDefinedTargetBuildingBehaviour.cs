/*
 * Concrete subclass of UserDefinedTargetBuildingAbstractBehaviour that adds no members.
 */
using UnityEngine;

public class UserDefinedTargetBuildingBehaviour : UserDefinedTargetBuildingAbstractBehaviour
{
}
