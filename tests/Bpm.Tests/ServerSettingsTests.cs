/*
 * Checks that ServerSettings returns application settings by key and keeps a null entry for a
 * missing key. It requires an authenticated caller before listing every setting and returns the
 * caller's name. The expected configuration holds exactly PageSize and Title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Web;
using BPM;
using Xunit;

namespace Bpm.Tests
{
    public class ServerSettingsTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each fact, so no service state carries over
        /// between tests.
        /// </summary>
        ServerSettings service = new ServerSettings();

        [Fact]
        public void HandsOutAppSettings()
        {
            Assert.Equal("Bpm", service.GetSetting("Title"));

            Dictionary<string, string> some = service.GetSettings(new List<string> { "PageSize", "Missing" });
            Assert.Equal(2, some.Count);
            Assert.Equal("20", some["PageSize"]);
            // A missing key still appears in the result with a null value, which is why Count is
            // 2.
            Assert.Null(some["Missing"]);

            SignIn("");
            // An empty name gives an unauthenticated identity, and listing all settings must then
            // be refused.
            Assert.Throws<SecurityException>(() => service.GetAllSettings());
            SignIn("alice");
            Dictionary<string, string> all = service.GetAllSettings();
            // Sorting the keys makes the check independent of dictionary order.
            Assert.Equal(new[] { "PageSize", "Title" }, new SortedSet<string>(all.Keys));
            Assert.Equal("Bpm", all["Title"]);
        }

        [Fact]
        public void ReturnsTheCallersName()
        {
            SignIn("alice");
            Assert.Equal("alice", service.GetClientIdentity());
        }

        // What an ASP.NET-compatible host sets before the operation runs: the application's virtual path and
        // a context with the caller, whom an empty name leaves anonymous.
        static void SignIn(string name)
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // Each call replaces the current context, so the latest sign-in decides the caller.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(name), new string[0]);
        }
    }
}
