using System.IO;
using System.Reflection;
using Xunit;

namespace Kudu.App.Tests
{
    // The copyright line the About window shows, from the brand and the build.
    public class AboutTests
    {
        [Fact]
        public void TheAboutCopyrightLineHasItsTokensFilled()
        {
            Assembly kudu = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(AboutTests).Assembly.Location), "Kudu.exe"));
            string copyright = (string)kudu.GetType("Kudu.Properties.Resources_branded", true).GetProperty("Copyright", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

            // Any % left in the text is a token the build did not fill; the pattern then pins a
            // four-digit year and the exact ending.
            Assert.DoesNotContain("%", copyright);
            Assert.Matches(@"\d{4} by MeltaFen\. Trademark: Cynoren 4$", copyright);
        }
    }
}
