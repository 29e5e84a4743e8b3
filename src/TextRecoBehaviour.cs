/*
 * Adds no members; all behaviour is inherited from TextRecoAbstractBehaviour.
 */
using UnityEngine;

public class TextRecoBehaviour : TextRecoAbstractBehaviour
{
}
