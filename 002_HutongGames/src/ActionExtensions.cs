using System;
using UnityEngine;


/// <summary>
/// Null-safe invoke helpers, so unsubscribed delegates can be fired without a check.
/// </summary>
public static class ActionExtensions
{
    #region Fire Functions
    /// <summary>
    /// Invoke the current Action. 
    /// It checks for the action parameter that you are calling this function on to make sure it is not null
    /// </summary>
    /// <param name="_action"></param>
    public static void Fire(this Action _action)
    {
        // A null delegate is ignored; exceptions thrown by subscribers still propagate.
        if (_action != null)
        {
            _action.Invoke();
        }
    }

    /// <summary>
    /// Invoke the current action with one parameter passed in.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_action"></param>
    /// <param name="_t"></param>
    public static void Fire<T>(this Action<T> _action, T _t)
    {
        if (_action != null)
        {
            _action.Invoke(_t);
        }
    }

    /// <summary>
    /// Invoke the current action with two parameters.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="V"></typeparam>
    /// <param name="_action"></param>
    /// <param name="_t"></param>
    /// <param name="_v"></param>
    public static void Fire<T, V>(this Action<T, V> _action, T _t, V _v)
    {
        if (_action != null)
        {
            _action.Invoke(_t, _v);
        }
    }

    /// <summary>
    /// Invoke the current action with three parameters.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="V"></typeparam>
    /// <typeparam name="U"></typeparam>
    /// <param name="_action"></param>
    /// <param name="_t"></param>
    /// <param name="_v"></param>
    /// <param name="_u"></param>
    public static void Fire<T, V, U>(this Action<T, V, U> _action, T _t, V _v, U _u)
    {
        if (_action != null)
        {
            _action.Invoke(_t, _v, _u);
        }
    }

    /// <summary>
    /// Invoke the current action with four parameters.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="V"></typeparam>
    /// <typeparam name="U"></typeparam>
    /// <typeparam name="W"></typeparam>
    /// <param name="_action"></param>
    /// <param name="_t"></param>
    /// <param name="_v"></param>
    /// <param name="_u"></param>
    /// <param name="_w"></param>
    public static void Fire<T, V, U, W>(this Action<T, V, U, W> _action, T _t, V _v, U _u, W _w)
    {
        if (_action != null)
        {
            _action.Invoke(_t, _v, _u, _w);
        }
    }

    #endregion
}
