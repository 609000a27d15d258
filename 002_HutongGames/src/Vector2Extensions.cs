/*
 * Adds a Negative extension that flips the sign of both vector components.
 */
using UnityEngine;




public static class Vector2Extensions
{
    public static Vector2 Negative(this Vector2 _vector)
    {
        return -1.0f * _vector;
    }
}
