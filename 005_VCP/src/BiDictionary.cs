using System;
using System.Collections.Generic;

/// <summary>
/// Custom dictionary with ability to search KEY by value. 
/// (For unidirectional dictionary you can do this via LINQ, but iy could be resource expensive at enormous dictinary sizes.)
/// </summary>
public class BiDictionary<K, V> : Dictionary<K, V>, IDisposable
{
    /// <summary>
    /// Maps each value back to its key, so values must be unique across the dictionary; Add throws
    /// on a duplicate value.
    /// </summary>
    private Dictionary<V, K> backward;
    public new virtual V this[K key]
    {   // need to overwrite indexer in order to maintain backward[] 
        get { return base[key]; }
        // Overwriting an existing key also drops its old value from backward.
        set { V old; if (base.TryGetValue(key, out old)) backward.Remove(old); base[key] = value; backward[value] = key; }
    }

    public BiDictionary() : base() { backward = new Dictionary<V, K>();  }
    public new virtual void Add(K key, V value)
    {
        // A duplicate value is refused before either map changes.
        if (backward.ContainsKey(value)) throw new ArgumentException("An item with the same value has already been added.", "value");
        base.Add(key, value); 
        backward.Add(value, key);
    }

    public new virtual void Clear()
    {   // need to overwrite Clear so that both dictionaries will be empty.
        base.Clear();
        backward.Clear();
    }

    public K getKeyByValue(V v) 
    {
        // Throws KeyNotFoundException when no key holds this value.
        return backward[v];
    }
    private void releaseManaged() { }
    protected virtual void Dispose(bool disposing)
    {
        if (disposing) releaseManaged();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
