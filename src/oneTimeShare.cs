/*
 * An empty MonoBehaviour subclass; it gives its object no behaviour.
 */
using UnityEngine;

public class oneTimeShare : MonoBehaviour
{
}
