using System;
using JalviLia.Base;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// The Base rules the jobs rest on: display names and password hashes.
    /// </summary>
    public class BaseTests
    {
        [Fact]
        public void CamelCaseBecomesDisplayText()
        {
            Assert.Equal("On Call Shift", "OnCallShift".CamelCaseToDisplay());
            Assert.Equal("my Value", Conversions.CamelCaseToDisplay("myValue"));
            Assert.Equal("A B", "A-B".CamelCaseToDisplay(true));
            Assert.Equal("OnCall", "On Call".RemoveAllWhitespaces());
        }

        [Fact]
        public void PasswordHashesAreSaltedAndHoldSaltAndHash()
        {
            string first = Authenticator.HashPassword("secret");
            string second = Authenticator.HashPassword("secret");

            Assert.NotEqual(first, second);
            Assert.Equal(36, Convert.FromBase64String(first).Length);
        }
    }
}
