using UnityEngine;

[System.Serializable]
public class GLOBAL : MonoBehaviour 
{
	/// <summary>
	/// Empty constructors; instances carry no state.
	/// </summary>
	public GLOBAL() {}
	static GLOBAL() {}
    public virtual void Main() {}
}
