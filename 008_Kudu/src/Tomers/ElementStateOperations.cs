using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Kudu.Tomers
{
    /// <summary>
    /// Keeps the state of the program's controls (values by key) from one run to the next: Load
    /// takes the text Save gave at the end of the previous run.
    /// </summary>
    public static class ElementStateOperations
    {
        private static readonly Dictionary<string, string> mStates = new Dictionary<string, string>();

        /// <summary>
        /// An empty or unreadable text leaves no saved state.
        /// </summary>
        public static void Load(string persisted)
        {
            mStates.Clear();
            if (string.IsNullOrEmpty(persisted))
            {
                return;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ElementState[]));
                using (StringReader reader = new StringReader(persisted))
                {
                    foreach (ElementState state in (ElementState[])serializer.Deserialize(reader))
                    {
                        mStates[state.Key] = state.Value;
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                mStates.Clear();
            }
        }

        public static string Save()
        {
            List<ElementState> states = new List<ElementState>();
            foreach (KeyValuePair<string, string> pair in mStates)
            {
                states.Add(new ElementState { Key = pair.Key, Value = pair.Value });
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ElementState[]));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, states.ToArray());
                return writer.ToString();
            }
        }

        public class ElementState
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
}
