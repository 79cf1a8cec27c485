using System.Runtime.InteropServices;
using Kudu.Tomers;
using Kudu.Utils;
using Kudu.Win32Interop;
using Xunit;

namespace Kudu.App.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData("sip:alice@example.com", "alice")]
        [InlineData("xmpp:bob@chat.example/desk", "bob")]
        [InlineData("carol@example.com", "carol")]
        [InlineData("5551234", "5551234")]
        public void UserFromAddressKeepsOnlyTheUserPart(string address, string user)
        {
            Assert.Equal(user, Parser.UserFromAddress(address));
        }

        [Fact]
        public void ControlStateComesBackAsSavedAndUnreadableTextLeavesNone()
        {
            ElementStateOperations.Load(
                "<ArrayOfElementState><ElementState><Key>ContactPanel.Width</Key><Value>240</Value></ElementState></ArrayOfElementState>");
            string saved = ElementStateOperations.Save();
            Assert.Contains("ContactPanel.Width", saved);

            ElementStateOperations.Load(saved);
            Assert.Equal(saved, ElementStateOperations.Save());

            ElementStateOperations.Load("not a saved state");
            Assert.DoesNotContain("ContactPanel.Width", ElementStateOperations.Save());
        }

        [Fact]
        public void WindowPlacementHasTheSizeWindowsExpects()
        {
            Assert.Equal(44, Marshal.SizeOf(typeof(User32.WINDOWPLACEMENT)));
        }
    }
}
