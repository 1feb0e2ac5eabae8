using System.Reflection;
using EasyNamer.Data;
using Xunit;

namespace EasyNamer.Tests
{
    public class ResourcesTests
    {
        // The running-number dialog fills its combo boxes with these; a null row can't be selected.
        [Fact]
        public void Every_Resources_String_Reads_NotNull()
        {
            foreach (PropertyInfo property in typeof(Curr_State).Assembly.GetType("EasyNamer.Properties.Resources").GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (property.PropertyType == typeof(string))
                    Assert.True(property.GetValue(null) != null, property.Name);
            }
        }
    }
}
