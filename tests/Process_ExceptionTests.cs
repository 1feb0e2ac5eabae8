using System;
using EasyNamer.Precess_File;
using Xunit;

namespace EasyNamer.Tests
{
    // The checks the rename dialogs run on their text boxes before they change any name.
    public class Process_ExceptionTests
    {
        [Fact]
        public void Is_SpecialText_RefusesEveryCharacterWindowsForbidsInNames()
        {
            foreach (char c in "/\\:?*\"<>|")
                Assert.True(Process_Exception.Is_SpecialText("a" + c + "b"), c.ToString());

            Assert.False(Process_Exception.Is_SpecialText("a b-c_(1)[2].txt"));
        }

        [Fact]
        public void Number_Checks_AcceptIntegersOnly_AndFlagPositionsBelowOne()
        {
            Assert.True(Process_Exception.Is_Number("12"));
            Assert.True(Process_Exception.Is_Number(" -5"));
            Assert.False(Process_Exception.Is_Number("1a"));
            Assert.False(Process_Exception.Is_Number(""));
            Assert.False(Process_Exception.Is_Number("99999999999"));

            Assert.True(Process_Exception.Is_Mini_ForOne("0"));
            Assert.True(Process_Exception.Is_Mini_ForOne("-3"));
            Assert.False(Process_Exception.Is_Mini_ForOne("1"));
            // Callers run Is_Number first: text that is no number throws.
            Assert.Throws<FormatException>(() => Process_Exception.Is_Mini_ForOne("abc"));
        }
    }
}
