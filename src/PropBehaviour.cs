/*
 * Adds nothing to PropAbstractBehaviour; all behaviour comes from that base class.
 */
using UnityEngine;

public class PropBehaviour : PropAbstractBehaviour
{
}
