/*
 * Keeps one process-wide set of Cache subclass instances and rebuilds it in the background. Each
 * refresh finds every type in the loaded assemblies that can be assigned to Cache, creates one
 * instance of each, and calls FillData on each in turn. The new set replaces the old one only if
 * every FillData succeeds. A one-shot 60-second timer is restarted at the end of each refresh, so
 * refreshes never overlap. GetCache returns null until the first successful refresh, and for
 * unknown names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Timers;
using JalviLia.Base.Attributes;
using JalviLia.Data;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Base.Cache
{
    public abstract class Cache : IDisposable
    {
        /// <summary>
        /// The dictionary is replaced as a whole and never changed in place, so a reader sees
        /// either the old set or the new one.
        /// </summary>
        private static Dictionary<string, Cache> _cachesByFullName = new Dictionary<string, Cache>();

        /// <summary>
        /// With AutoReset false the timer fires once per Start, and each refresh calls Start when
        /// it ends.
        /// </summary>
        private static Timer _refreshCacheTimer = new Timer(60000)
        {
            AutoReset = false
        };

        private static bool _initialized = false;

        /// <summary>
        /// Makes Initialize run once. _initialized, by contrast, turns true only after a refresh
        /// succeeds, so a failed first fill leaves it false until a later refresh works.
        /// </summary>
        private static bool _initializeCalled = false;

        public abstract void FillData();

        public abstract string FriendlyName { get; }

        public static T GetCache<T>() where T : Cache
        {
            return (T)GetCache(typeof(T).FullName);
        }

        public static Cache GetCache(string fullName)
        {
            if (_cachesByFullName.ContainsKey(fullName))
            {
                return _cachesByFullName[fullName];
            }

            return null;
        }

        public static void Initialize()
        {
            if (_initializeCalled)
            {
                return;
            }

            _initializeCalled = true;

            // The first refresh runs before the timer is attached and starts the timer when it
            // ends. Because it is async void, Initialize returns before the data is filled;
            // callers check Initialized.
            RefreshCache_Elapsed(null, null);

            _refreshCacheTimer.Elapsed += RefreshCache_Elapsed;
        }

        private static async void RefreshCache_Elapsed(object sender, ElapsedEventArgs e)
        {
            await Task.Run(() =>
            {
                Dictionary<string, Cache> newCaches = new Dictionary<string, Cache>();

                // Create a cache object for each cache type
                foreach (Assembly anAssembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (Type aType in anAssembly.GetTypes().Where((Type aType) =>
                    {
                        return typeof(Cache).IsAssignableFrom(aType) && aType != typeof(Cache);
                    }))
                    {
                        // Activator.CreateInstance needs a public parameterless constructor on
                        // every discovered subclass.
                        newCaches.Add(aType.FullName, (Cache)Activator.CreateInstance(aType));
                    }
                }

                var numberOfCaches = newCaches.Count;

                // The per-cache share is a fraction. For example, with 4 caches it is 0.25, and
                // each step adds (byte)25, giving 25, 50, 75, 100. With 3 caches the truncation
                // gives 33 per step, ending at 99.
                var percentCompletePerCache = numberOfCaches == 0 ? 100 : (decimal)1/numberOfCaches;

                byte percetCompleted = 0;
               // An exception in any FillData stops the remaining caches from filling; the set is
               // then dropped and the old one kept until the next refresh.
               try
                {
                     foreach (var newCache in newCaches)
                    {
                        percetCompleted += (byte)(percentCompletePerCache * 100);
                        InitializationStatusInformation.PercentFinished = percetCompleted;
                        // The status is set before FillData, so it names the cache now filling,
                        // not the last one finished.
                        InitializationStatusInformation.CurrentCache = newCache.Value .FriendlyName;
                        newCache.Value.FillData();
                    }
                }
                catch
                {
                    // The timer is restarted even after a failure, so the whole set is rebuilt
                    // again about 60 seconds later.
                    _refreshCacheTimer.Start();
                    return;
                }
                _cachesByFullName = new Dictionary<string, Cache>(newCaches);

                // This test comes before _initialized is set, so the first successful refresh
                // raises no CacheRefreshed event.
                if (_initialized)
                {
                    CacheRefreshed?.Invoke(null, new EventArgs());
                }

                _refreshCacheTimer.Start();

                if (!_initialized)
                {
                    _initialized = true;
                }

            });

        }

        public static event EventHandler CacheRefreshed;
        public void Dispose()
        {
            // The timer is static, so disposing any one cache instance stops refreshes for all of
            // them.
            _refreshCacheTimer.Stop();
        }

        public static bool Initialized { get { return _initialized; } }

        public static class InitializationStatusInformation
        {
            public static byte PercentFinished { get; set; }
            public static string CurrentCache { get; set; }
        }
    }
}
