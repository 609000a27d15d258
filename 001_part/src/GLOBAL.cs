/*
 * Serializable Unity component whose only member is an empty, overridable Main method.
 */
using UnityEngine;

[System.Serializable]
public class GLOBAL : MonoBehaviour 
{
    public virtual void Main() {}
}
