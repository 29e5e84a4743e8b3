/*
 * Concrete subclass of SmartTerrainAbstractBehaviour; it declares no members of its own.
 */
using UnityEngine;

public class SmartTerrainBehaviour : SmartTerrainAbstractBehaviour
{
}
