/*
 * Checks the Base helpers that the jobs rely on: camel-case display conversion, salted password
 * hashing, and a cache refresh that fails and must leave the earlier cache in place.
 */
using System;
using System.Reflection;
using System.Threading;
using JalviLia.Base;
using JalviLia.Base.Cache;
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
            // Both calls hash the same password, but the random salt makes the strings differ, and
            // each one decodes to 36 bytes holding salt and hash together.
            Assert.Equal(36, Convert.FromBase64String(first).Length);
        }

        public class FailingCache : Cache
        {
            internal static bool Fail;
            internal static FailingCache Failed;
            public override string FriendlyName => "Failing";
            public override void FillData()
            {
                if (Fail)
                {
                    Failed = this;
                    throw new InvalidOperationException();
                }
            }
        }

        [Fact]
        public void AFailedCacheRefreshKeepsTheLastSet()
        {
            FailingCache.Fail = true;
            // Calls the private static timer handler through reflection with a null sender and
            // null event arguments, so the refresh starts at once instead of waiting for the
            // timer.
            typeof(Cache).GetMethod("RefreshCache_Elapsed", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, null });
            // Waits up to 30 seconds for FillData to record the instance that threw. After that,
            // the instance that GetCache returns must not be the failed one.
            Assert.True(SpinWait.SpinUntil(() => FailingCache.Failed != null, 30000));
            FailingCache.Fail = false;
            Thread.Sleep(500);
            Assert.NotSame(FailingCache.Failed, Cache.GetCache<FailingCache>());
        }
    }
}
