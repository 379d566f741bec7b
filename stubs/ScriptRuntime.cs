// A plain stand-in for the UnityScript runtime that two of the scripts were compiled against, not
// that runtime: only the members they call. See README.md.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        /// <summary>Value equality.</summary>
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}

namespace UnityScript.Lang
{
    public class Array : CollectionBase
    {
        public static explicit operator Array(System.Array values)
        {
            var array = new Array();
            array.InnerList.AddRange(values);
            return array;
        }

        public object this[int index]
        {
            get => InnerList[index];
            set => InnerList[index] = value;
        }

        public void Push(object value) => InnerList.Add(value);

        /// <summary>Ascending.</summary>
        public void Sort() => InnerList.Sort();

        public void Reverse() => InnerList.Reverse();
    }
}
