/*
 * Checks MyLog's level filtering through a log4net MemoryAppender, and the set, replace, expiry,
 * removal and file-dependency behaviour of the two cache helpers. Appender configures log4net for
 * MyLog's assembly from the application configuration and hands back the appender named Memory,
 * emptied, so a test reads only its own events. The cache tests run their bodies in a separate
 * AppDomain through InOwnDomain, passing static methods as the delegate.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Allerex.Common.Caches;
using Allerex.Common.LogNet;
using log4net.Appender;
using Xunit;

namespace Allerex.Tests.Common
{
    public class LogAndCacheTests
    {
        static MemoryAppender Appender()
        {
            var repository = log4net.LogManager.GetRepository(typeof(MyLog).Assembly);
            log4net.Config.XmlConfigurator.Configure(repository);
            // Single throws unless exactly one appender is named Memory; Clear drops events left
            // behind by earlier tests.
            var appender = (MemoryAppender)repository.GetAppenders().Single(a => a.Name == "Memory");
            appender.Clear();
            return appender;
        }

        [Fact]
        public void MyLog_writes_each_level_from_the_configured_one_up()
        {
            var appender = Appender();
            MyLog.debug("d");
            MyLog.info("i");
            MyLog.warn("w");
            MyLog.error("e");
            MyLog.error("e2", new Exception("x"));
            MyLog.fatal("f");
            var events = appender.GetEvents();
            // debug is not among the expected messages, so the configured threshold is INFO;
            // events[3] is the e2 call, logged at ERROR with its exception attached.
            Assert.Equal(new[] { "i", "w", "e", "e2", "f" }, events.Select(e => e.RenderedMessage).ToArray());
            Assert.Equal("ERROR", events[3].Level.Name);
            Assert.Equal("x", events[3].ExceptionObject.Message);
        }

        // System.Web's cache turns Mono's ConfigurationManager over to the web configuration for the rest of
        // the AppDomain, which would hide the test config from the database tests: the cache runs apart.
        static void InOwnDomain(CrossAppDomainDelegate body)
        {
            // Copying the current setup information gives the new domain the same base directory
            // and configuration file; the finally unloads the domain even when an assertion inside
            // throws, and that exception still reaches the test.
            var domain = AppDomain.CreateDomain("cache", null, AppDomain.CurrentDomain.SetupInformation);
            try { domain.DoCallBack(body); }
            finally { AppDomain.Unload(domain); }
        }

        [Fact]
        public void myCache_sets_replaces_expires_and_removes() => InOwnDomain(CacheLifecycle);

        static void CacheLifecycle()
        {
            myCache.SetCache("k1", "a");
            // The second set on k1 replaces the first value.
            myCache.SetCache("k1", "b");
            Assert.Equal("b", myCache.GetCache("k1"));
            // k2 expires 300 ms from now; the 1200 ms sleep leaves a wide margin before it must be
            // gone.
            myCache.SetCache("k2", "c", DateTime.Now.AddMilliseconds(300));
            Assert.Equal("c", myCache.GetCache("k2"));
            Thread.Sleep(1200);
            Assert.Null(myCache.GetCache("k2"));
            myCache.RemoveCache("k1");
            Assert.Null(myCache.GetCache("k1"));
            myCache.SetCache("k3", "d");
            myCache.SetCache("k4", "e");
            // RemoveAll must drop both k3 and k4.
            myCache.RemoveAll();
            Assert.Null(myCache.GetCache("k3"));
            Assert.Null(myCache.GetCache("k4"));
        }

        [Fact]
        public void myCacheDependFile_drops_an_entry_when_a_file_changes() => InOwnDomain(FileDependency);

        static void FileDependency()
        {
            // A fresh directory under the temp path, so the watched files are shared with no other
            // run.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
            File.WriteAllText(a, "1");
            File.WriteAllText(b, "1");
            myCacheDependFile.SetCache("one", 1, a);
            myCacheDependFile.SetCache("many", 2, new[] { a, b });
            Assert.Equal(1, myCacheDependFile.GetCache("one"));
            Assert.Equal(2, myCacheDependFile.GetCache("many"));
            // The pause puts b's new write time well past the moment the dependencies were set, so
            // the write counts as a change.
            Thread.Sleep(1100);
            File.WriteAllText(b, "2");
            // Change notices arrive asynchronously, so the entry is polled for up to 50 × 100 ms =
            // 5 s before the assertion.
            for (int i = 0; i < 50 && myCacheDependFile.GetCache("many") != null; i++) Thread.Sleep(100);
            Assert.Null(myCacheDependFile.GetCache("many"));
            // "one" depends only on a, so the change to b leaves it in place until a itself
            // changes.
            Assert.Equal(1, myCacheDependFile.GetCache("one"));
            File.WriteAllText(a, "2");
            for (int i = 0; i < 50 && myCacheDependFile.GetCache("one") != null; i++) Thread.Sleep(100);
            Assert.Null(myCacheDependFile.GetCache("one"));
        }

        [Fact]
        public void myCacheDependFile_stores_nothing_for_a_bad_path_and_warns() => InOwnDomain(BadPath);

        static void BadPath()
        {
            // Called inside the new domain, so log4net is configured there as well.
            var appender = Appender();
            // The NUL character makes the path invalid, so no entry is stored and a WARN event is
            // expected instead.
            myCacheDependFile.SetCache("bad", 1, "relative\0bad");
            Assert.Null(myCacheDependFile.GetCache("bad"));
            Assert.Contains(appender.GetEvents(), e => e.Level.Name == "WARN");
        }
    }
}
