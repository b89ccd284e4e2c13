using System.Collections.Generic;
using System.Linq;

namespace EvviRex.scenProc.DataModel
{
    /// <summary>
    /// The feature attributes an attribute scan found: each attribute name with the values seen for it.
    /// </summary>
    public class AttributeSummaryDictionary
    {
        public static AttributeSummaryDictionary Instance { get; } = new AttributeSummaryDictionary();

        private readonly SortedDictionary<string, SortedSet<string>> attributes = new SortedDictionary<string, SortedSet<string>>();

        /// <summary>
        /// Records an attribute; a null value records the name only.
        /// </summary>
        public void Add(string attribute, string value)
        {
            lock (attributes)
            {
                if (!attributes.TryGetValue(attribute, out SortedSet<string> values))
                {
                    attributes[attribute] = values = new SortedSet<string>();
                }
                if (value != null)
                {
                    values.Add(value);
                }
            }
        }

        public List<string> GetAttributeNames()
        {
            lock (attributes)
            {
                return attributes.Keys.ToList();
            }
        }

        /// <summary>
        /// The values seen for an attribute; empty for an unknown one.
        /// </summary>
        public List<string> GetValues(string attribute)
        {
            lock (attributes)
            {
                return attributes.TryGetValue(attribute, out SortedSet<string> values) ? values.ToList() : new List<string>();
            }
        }

        public void Clear()
        {
            lock (attributes)
            {
                attributes.Clear();
            }
        }
    }
}
