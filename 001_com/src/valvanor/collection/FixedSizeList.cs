using System.Collections.Generic;

namespace valvanor.collection
{
    /// <summary>
    /// A linked list of at most a given count: adding at one end drops the surplus from the other.
    /// </summary>
    public class FixedSizeList<T> : LinkedList<T>
    {
        public readonly int maxSize;

        public FixedSizeList(int maxSize)
        {
            this.maxSize = maxSize;
        }

        public new LinkedListNode<T> AddLast(T value)
        {
            LinkedListNode<T> node = base.AddLast(value);
            while (Count > maxSize)
            {
                RemoveFirst();
            }
            return node;
        }

        public new LinkedListNode<T> AddFirst(T value)
        {
            LinkedListNode<T> node = base.AddFirst(value);
            while (Count > maxSize)
            {
                RemoveLast();
            }
            return node;
        }
    }
}
