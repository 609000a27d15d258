// Stand-in for NGUI's BetterList<T>: a growable list whose size and buffer are public fields.
using System.Collections;
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer = new T[0];
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (size == buffer.Length)
        {
            // The buffer grows to at least 8 slots, where NGUI allocates at least 32.
            System.Array.Resize(ref buffer, System.Math.Max(8, buffer.Length * 2));
        }
        buffer[size++] = item;
    }

    public int IndexOf(T item)
    {
        return System.Array.IndexOf(buffer, item, 0, size);
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    public bool Remove(T item)
    {
        int index = IndexOf(item);
        if (index < 0)
        {
            return false;
        }
        RemoveAt(index);
        return true;
    }

    public void RemoveAt(int index)
    {
        // There is no bounds check here, unlike NGUI, which ignores an index outside 0..size-1.
        --size;
        System.Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    /// <summary>Removes and returns the last item (the default value when empty).</summary>
    public T Pop()
    {
        if (size == 0)
        {
            return default(T);
        }
        T item = buffer[--size];
        buffer[size] = default(T);
        return item;
    }

    public void Clear()
    {
        System.Array.Clear(buffer, 0, buffer.Length);
        size = 0;
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i)
        {
            yield return buffer[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
