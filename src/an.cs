/*
 * Declares an empty internal class with no fields or methods.
 */
using UnityEngine;

internal class an {
}
