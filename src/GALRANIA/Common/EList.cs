/*
 * A List of cloneable items with deep copying, element-wise ordered equality and a hash built from
 * the items. Clone and Equals call methods on each item, so items are expected to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRANIA.Common
{
    internal class EList<T> : List<T>, ICloneable<EList<T>>, ICloneable where T: ICloneable
    {
        public EList()
            : base() { }
        public EList(Int32 count)
            : base(count) { }
        public EList(IEnumerable<T> collection)
            : base(collection) { }

        public EList<T> Clone()
        {
            EList<T> copy = new EList<T>(Count);
            // Each item is cloned through ICloneable and cast back to T, so the copy shares no
            // item instances with the original.
            this.ForEach(item => copy.Add((T)item.Clone()));
            return copy;
        }

        Object ICloneable.Clone() { return this.Clone(); }

        public override Boolean Equals(Object obj)
        {
            // A list of a derived type also passes this cast and can compare equal.
            EList<T> objAsList = obj as EList<T>;
            if (null == objAsList)
                return false;
            if (object.ReferenceEquals(this, objAsList))
                return true;
            if (this.Count != objAsList.Count)
                return false;
            for (int index = 0; index < this.Count; ++index)
                if (!this[index].Equals(objAsList[index]))
                    return false;
            return true;
        }

        /// <summary>
        /// Seeded with Count and folded as hash times 31 plus the item hash, wrapping on overflow;
        /// e.g. item hashes 1 and 2 give (2*31+1)*31+2 = 1955.
        /// </summary>
        public override Int32 GetHashCode() { return this.Aggregate(Count, (hash, item) => hash * 31 + item.GetHashCode()); }
    }
}
