/*
 * Concrete subclass of WordAbstractBehaviour that declares nothing of its own.
 */
using UnityEngine;

public class WordBehaviour : WordAbstractBehaviour
{
}
