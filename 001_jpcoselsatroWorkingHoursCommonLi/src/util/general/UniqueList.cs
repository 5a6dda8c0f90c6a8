using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// List that accepts only unique
    /// </summary>
    /// <typeparam name="T">List element type</typeparam>
    public class UniqueList<T> : List<T>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public UniqueList()
        {
        }

        /// <summary>
        /// Add data if there's no identical element exists
        /// </summary>
        /// <param name="item">a data to be added</param>
        public new void Add(T item)
        {
            // Contains is a linear scan using the default equality for T, so each Add costs O(n).
            if (!Contains(item))
            {
                base.Add(item);
            }
        }

        /// <summary>
        /// Append multiple unique list
        /// </summary>
        /// <param name="collection">datum to be added</param>
        public new void AddRange(IEnumerable<T> collection)
        {
            // This goes through the hiding Add, so duplicates inside the incoming collection are
            // dropped too. A caller holding the object as a List<T> reaches the base methods and
            // bypasses the duplicate check.
            foreach (var item in collection)
            {
                Add(item);
            }
        }
    }
}
