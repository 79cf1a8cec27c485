using System;
using System.Collections.Generic;
using System.Text;

namespace kudu
{
    /// <summary>
    /// One value of a usage event's parameter.
    /// </summary>
    public class BIValue
    {
        private readonly string mValue;

        public BIValue(string value)
        {
            mValue = value;
        }

        public override string ToString()
        {
            return mValue;
        }
    }

    /// <summary>
    /// Posts the program's usage events: a name and its named values, each event written as one
    /// line of the usage log.
    /// </summary>
    public class BIEventsService
    {
        /// <summary>
        /// A parameter with an empty name carries no value and is left out of the line.
        /// </summary>
        public void postEvent(string name, List<Tuple<string, BIValue>> parameters, string label = "", string value = "")
        {
            StringBuilder line = new StringBuilder("BI event ").Append(name);
            foreach (Tuple<string, BIValue> parameter in parameters)
            {
                if (!string.IsNullOrEmpty(parameter.Item1))
                {
                    line.Append(' ').Append(parameter.Item1).Append('=').Append(parameter.Item2);
                }
            }
            if (!string.IsNullOrEmpty(label))
            {
                line.Append(" label=").Append(label);
            }
            if (!string.IsNullOrEmpty(value))
            {
                line.Append(" value=").Append(value);
            }
            System.Diagnostics.Trace.WriteLine(line.ToString());
        }
    }
}
