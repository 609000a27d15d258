/*
 * Base for MonoBehaviour singletons. Instance returns the cached object or searches the scene for
 * one. Awake registers the first instance and destroys any later GameObject of the same type.
 */
using UnityEngine;
public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T _instance;
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                // FindObjectOfType returns null when no active object of T exists, so Instance can
                // still be null.
                _instance = (T)FindObjectOfType(typeof(T));
            }

            return _instance;
        }
    }

    public virtual void Awake()
    {
        if (_instance == null)
        {
            _instance = this as T;
        }
        else if (_instance != this)
        {
            DestroyImmediate(gameObject);
            return;
        }
    }
    public virtual void OnDestroy()
    {
        _instance = null;
    }

}
