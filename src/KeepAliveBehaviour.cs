/*
 * Adds no members, and RequireComponent makes Unity keep a QCARBehaviour on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(QCARBehaviour))]
public class KeepAliveBehaviour : KeepAliveAbstractBehaviour
{
}
