/*
 * Copies an array, in order, into a new List; a null array throws.
 */
using System.Collections.Generic;



public static class ArrayExtensions
{ 
	public static List<T> ToList<T>(this T[] _array)
    {
        List<T> result = new List<T>();

        for(int i = 0; i < _array.Length; i++)
        {
            result.Add(_array[i]);
        }

        return result;
    }
}
