/*
 * Lazily creates one RpBehaviour component on a new GameObject the first time Instance is read.
 */
using UnityEngine;

public class RpBehaviour : MonoBehaviour
{
    private static RpBehaviour? instance;

    public static RpBehaviour Instance => instance ??= new GameObject(nameof(RpBehaviour)).AddComponent<RpBehaviour>();
}
