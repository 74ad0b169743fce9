// Stand-in for Unity.Collections' NativeArray and its attributes: a managed array that Dispose lets go.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Unity.Collections
{
    public enum Allocator
    {
        TempJob
    }

    public enum NativeArrayOptions
    {
        UninitializedMemory
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class ReadOnlyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class WriteOnlyAttribute : Attribute
    {
    }

    // Copies of the struct share the one array, as copies of a NativeArray share its memory.
    public struct NativeArray<T> : IEnumerable<T>, IDisposable where T : struct
    {
        T[] items;

        public NativeArray(T[] array, Allocator allocator)
        {
            items = (T[])array.Clone();
        }

        public NativeArray(int length, Allocator allocator, NativeArrayOptions options)
        {
            // The options are ignored here: elements always start at their default values, where
            // Unity leaves UninitializedMemory contents undefined.
            items = new T[length];
        }

        public bool IsCreated { get { return items != null; } }
        public int Length { get { return items.Length; } }

        public T this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public T[] ToArray()
        {
            return (T[])items.Clone();
        }

        public void Dispose()
        {
            items = null;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
