/*
 * Caches objects in HttpRuntime.Cache tied to one or more files through a CacheDependency, so an
 * entry is dropped when a watched file changes rather than after a time limit. Reading and removal
 * work like the plain cache helpers and act on the same process-wide cache. Any failure while
 * building the dependency or inserting is logged as two warnings and swallowed, so the caller gets
 * no signal that nothing was stored and a later GetCache simply returns null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Caching;
using Allerex.Common.LogNet;

namespace Allerex.Common.Caches
{
    public class myCacheDependFile
    {
        public static object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            return objCache[CacheKey];
        }

        /// <summary>
        /// 添加缓存（绝对路径）(工程目录)。
        /// </summary>
        /// <param name="CacheKey">key</param>
        /// <param name="objObject">object</param>
        /// <param name="FileAbsolutePath">文件绝对路径(工程目录)</param>
        public static void SetCache(string CacheKey, object objObject,string FileAbsolutePath)
        {
            try
            {
                Cache objCache = HttpRuntime.Cache;
                //执行缓存依赖文件更新事件处理                
                CacheDependency cachedependency = new CacheDependency(FileAbsolutePath);

                // Both expirations are disabled, so a file change or eviction under memory
                // pressure at Normal priority ends the entry; the null callback means removal is
                // not reported.
                objCache.Insert(CacheKey, objObject, cachedependency, Cache.NoAbsoluteExpiration,
                    Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            catch (Exception er)
            {
                // Message and stack trace go out as separate warnings.
                MyLog.warn(er.Message);
                MyLog.warn(er.StackTrace);
            }
        }


        /// <summary>
        /// 添加缓存（绝对路径）(工程目录)。
        /// </summary>
        /// <param name="CacheKey">key</param>
        /// <param name="objObject">object</param>
        /// <param name="FileAbsolutePaths">文件绝对路径(工程目录)</param>
        public static void SetCache(string CacheKey, object objObject, string[] FileAbsolutePaths)
        {
            try
            {
                Cache objCache = HttpRuntime.Cache;
                //执行缓存依赖文件更新事件处理                
                CacheDependency cachedependency = new CacheDependency(FileAbsolutePaths);

                // The entry is invalidated when any one of the listed files changes.
                objCache.Insert(CacheKey, objObject, cachedependency, Cache.NoAbsoluteExpiration,
                    Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            catch (Exception er)
            {
                MyLog.warn(er.Message);
                MyLog.warn(er.StackTrace);
            }
        }



        public static void RemoveCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            // A missing key makes this a no-op.
            if (null != objCache[CacheKey])
            {
                objCache.Remove(CacheKey);
            }

        }

        public static void RemoveAll()
        {
            Cache objCache = HttpRuntime.Cache;
            // Enumerates the whole shared cache, so plain and file-dependent entries are all
            // removed.
            IDictionaryEnumerator CacheEnum = objCache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                objCache.Remove(CacheEnum.Key.ToString());
            }
        }


    }

}
