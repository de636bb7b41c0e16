// Stand-in for the office programs: the base of their collections (1-based, as in Office).
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public class StubCollection<T> : IEnumerable<T>
    {
        public List<T> Items = new List<T>();
        public virtual int Count => Items.Count;
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public virtual T this[int index] => Items[index - 1];
        public virtual T Item(int index) => Items[index - 1];
        public virtual T Add(T item) { Items.Add(item); return item; }
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }
}
