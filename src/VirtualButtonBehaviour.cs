/*
 * An empty subclass; everything comes from VirtualButtonAbstractBehaviour.
 */
using UnityEngine;

public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
{
}
