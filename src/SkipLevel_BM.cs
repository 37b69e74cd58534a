/*
 * An empty MonoBehaviour with no fields, methods or messages of its own.
 */
using UnityEngine;

public class SkipLevel_BM : MonoBehaviour
{
}
