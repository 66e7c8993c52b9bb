/*
 * Compare clears the pair set and recurses through Equal. Equal settles leaf values with Equals.
 * Otherwise it records the reference pair in visiting while it descends into dictionary values,
 * sequence items or fields, and removes the pair on the way out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace valvanor.reflect
{
    /// <summary>
    /// Compares two objects by value: strings and primitives by Equals, lists and dictionaries
    /// element by element, other objects field by field (public and private, of the class and its
    /// bases), following references; a cycle counts as equal where it closes.
    /// </summary>
    public class DeepEquals
    {
        /// <summary>
        /// Holds only the pairs on the current recursion path, matched by identity. Because this is
        /// shared state, one instance runs one comparison at a time.
        /// </summary>
        private readonly HashSet<KeyValuePair<object, object>> visiting = new HashSet<KeyValuePair<object, object>>(new PairComparer());

        public bool Compare(object a, object b)
        {
            visiting.Clear();
            return Equal(a, b);
        }

        private bool Equal(object a, object b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            // A subclass instance never equals a base-class instance, even when their fields are
            // equal.
            if (a == null || b == null || a.GetType() != b.GetType())
            {
                return false;
            }
            Type type = a.GetType();
            if (type.IsPrimitive || type.IsEnum || a is string || a is decimal || a is DateTime)
            {
                return a.Equals(b);
            }
            KeyValuePair<object, object> pair = new KeyValuePair<object, object>(a, b);
            // Structs are not tracked, since each box is a new reference. Example: nodes A and B
            // each point to themselves. Equal(A,B) adds (A,B), the field leads back to Equal(A,B),
            // Add fails, and that branch returns true.
            if (!type.IsValueType && !visiting.Add(pair))
            {
                return true;
            }
            try
            {
                IDictionary da = a as IDictionary;
                if (da != null)
                {
                    IDictionary db = (IDictionary)b;
                    if (da.Count != db.Count)
                    {
                        return false;
                    }
                    foreach (DictionaryEntry e in da)
                    {
                        // Keys are matched by db's own lookup, not compared deeply. The order of
                        // entries does not matter.
                        if (!db.Contains(e.Key) || !Equal(e.Value, db[e.Key]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                IEnumerable ea = a as IEnumerable;
                if (ea != null)
                {
                    IEnumerator ia = ea.GetEnumerator();
                    IEnumerator ib = ((IEnumerable)b).GetEnumerator();
                    while (true)
                    {
                        bool ma = ia.MoveNext();
                        bool mb = ib.MoveNext();
                        // Sequences of differing lengths fail here. Unordered sets are compared in
                        // whatever order they enumerate.
                        if (ma != mb)
                        {
                            return false;
                        }
                        if (!ma)
                        {
                            return true;
                        }
                        if (!Equal(ia.Current, ib.Current))
                        {
                            return false;
                        }
                    }
                }
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    // Using DeclaredOnly on each level up BaseType reaches the private fields of
                    // base classes, which one GetFields call would miss.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!Equal(f.GetValue(a), f.GetValue(b)))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            finally
            {
                // Because the pair is removed afterwards, a pair met again on another branch is
                // compared afresh rather than taken as a cycle.
                visiting.Remove(pair);
            }
        }

        private class PairComparer : IEqualityComparer<KeyValuePair<object, object>>
        {
            public bool Equals(KeyValuePair<object, object> x, KeyValuePair<object, object> y)
            {
                return ReferenceEquals(x.Key, y.Key) && ReferenceEquals(x.Value, y.Value);
            }

            public int GetHashCode(KeyValuePair<object, object> p)
            {
                // Uses identity hashes, which match the reference test in Equals and ignore any
                // overridden GetHashCode.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.Key) * 31 + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.Value);
            }
        }
    }
}
