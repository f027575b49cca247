/*
 * Static helpers over the process-wide ASP.NET HttpRuntime.Cache: they store an object under a
 * string key with no expiry, absolute expiry, or absolute plus sliding expiry, read it back by
 * key, and remove one or all entries. The class keeps no state of its own, so entries are shared
 * with any other code using HttpRuntime.Cache, including the file-dependency helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Caching;
using Allerex.Common.LogNet;
namespace Allerex.Common.Caches
{
    public class myCache
    {
        /// <param name="CacheKey">缓存Key</param>
        /// <param name="objContent">内容</param>
        public static void SetCache(string CacheKey, Object objContent)
        {
            Cache objCache = HttpRuntime.Cache;
            // Insert overwrites an existing entry with the same key instead of failing.
            objCache.Insert(CacheKey, objContent);
        }

        public static void SetCache(string CacheKey, Object objContent, DateTime AbsoluteExpireTime)
        {
            Cache objCache = HttpRuntime.Cache;
            // TimeSpan.Zero turns sliding expiration off, so only the given moment ends the entry.
            objCache.Insert(CacheKey, objContent, null, AbsoluteExpireTime, TimeSpan.Zero);
        }
        /// <param name="AbsoluteExpireTime">绝对过期时间</param>
        /// <param name="timespan">滑动过期时间</param>
        public static void SetCache(string CacheKey, Object objContent, DateTime AbsoluteExpireTime, TimeSpan timespan)
        {
            Cache objCache = HttpRuntime.Cache;
            // The cache rejects setting both expirations at once, so callers pass
            // Cache.NoAbsoluteExpiration or TimeSpan.Zero for one of them.
            objCache.Insert(CacheKey, objContent, null, AbsoluteExpireTime, timespan);
        }


        /// <summary>
        /// 获取Catch
        /// </summary>
        public static Object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            // Returns null for a missing or expired key; callers must cast the result.
            return objCache[CacheKey];
        }



        public static void RemoveCache(string CacheKey)
        {
            Cache _cache = HttpRuntime.Cache;
            // A missing key makes this a no-op.
            if (null != _cache[CacheKey])
            {
                _cache.Remove(CacheKey);
            }

        }
        public static void RemoveAll()
        {
            Cache _cache = HttpRuntime.Cache;
            IDictionaryEnumerator CacheEnum = _cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                // Clears every entry in the shared cache, not only those set by this class.
                _cache.Remove(CacheEnum.Key.ToString());
            }
        }



    }
}
