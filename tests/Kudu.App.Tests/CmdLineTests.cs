/*
 * Checks the executable's command-line argument parser through reflection. It creates CmdLine (a
 * non-public constructor is allowed) and invokes its private ParseArgument, then joins the
 * result's action, attribute and attributeValue fields with single spaces.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Kudu.App.Tests
{
    // What CmdLine makes of a forwarded argument. Carrying an action out needs the WPF main window,
    // which Mono has not, so the parser is reached on its own.
    public class CmdLineTests
    {
        static readonly Type CmdLine = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(CmdLineTests).Assembly.Location), "Kudu.exe")).GetType("Kudu.CmdLine.CmdLine", true);

        static string Parse(string argument)
        {
            object parser = Activator.CreateInstance(CmdLine, true);
            object result = CmdLine.GetMethod("ParseArgument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(parser, new object[] { argument });
            Func<string, object> field = name => result.GetType().GetField(name).GetValue(result);
            // A missing field value concatenates as empty, so "-action=quit" gives "Quit To " with
            // a trailing space.
            return field("action") + " " + field("attribute") + " " + field("attributeValue");
        }

        /// <summary>
        /// The cases cover the "-action=name?key=value" form, bare callto: and sip: URIs read as
        /// dialling, a key without a value, and an unknown action. The unknown action parses to
        /// Null with the To attribute.
        /// </summary>
        [Theory]
        [InlineData("-action=call?to=1234", "Dial To 1234")]
        [InlineData("-action=VideoCall?to=1234", "VideoDial To 1234")]
        [InlineData("-action=im?to=bob@example.org", "IM To bob@example.org")]
        [InlineData("-action=add?contact=sip:bob@example.org", "Add Contact sip:bob@example.org")]
        [InlineData("-action=briaaccount?id=7", "CynorenAccount Id 7")]
        [InlineData("-action=quit", "Quit To ")]
        [InlineData("callto:5551234", "Dial To 5551234")]
        [InlineData("sip:alice@example.org", "Dial To sip:alice@example.org")]
        [InlineData("-action=call?to", "Dial To ")]
        [InlineData("-action=fly?to=1234", "Null To ")]
        public void EachArgumentParsesToTheActionCarriedOut(string argument, string parsed)
        {
            Assert.Equal(parsed, Parse(argument));
        }
    }
}
