/*
 * Groups backslash-separated title and key strings: GroupTitleKey builds a table from each title
 * to its keys, and GroupTitle returns the distinct titles. Both return null for a null list and an
 * empty result for an empty list, and both skip entries with no backslash.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace Helper.Files
{
    public class DataUtils
    {
        /// <summary>
        /// 分組主題，給/分隔的字串
        /// </summary>
        /// <param name="keys">字串例表 cmd/demo,cmd/demo2,abc/demo3,abc/demo4</param>
        public static Hashtable GroupTitleKey(List<string> keys)
        {
            if (keys == null)
            {
                return null;
            }
            Hashtable hashTable = new Hashtable();

            if (keys.Count == 0)
            {
                return hashTable;
            }

            int lastIndext;
            string title, key;
            List<string> keyList;
            foreach (string titleKey in keys)
            {
                // Splits at the first backslash, so cmd\a\b gives title cmd and key a\b; for
                // example cmd\demo, cmd\demo2 and abc\demo3 give cmd mapped to [demo, demo2] and
                // abc to [demo3].
                lastIndext = titleKey.IndexOf('\\');
                if (lastIndext >= 0)
                {
                    title = titleKey.Substring(0, lastIndext);
                    key = titleKey.Substring(lastIndext + 1);

                    keyList = (List<string>)hashTable[title];
                    if (keyList == null)
                    {
                        keyList = new List<string>();
                        keyList.Add(key);
                        // If Add throws, the existing entry for the title is removed and replaced
                        // by the new one-key list.
                        try
                        {
                            hashTable.Add(title, keyList);
                        }
                        catch
                        {
                            hashTable.Remove(title);
                            hashTable.Add(title, keyList);
                        }
                        continue;
                    }
                    else
                    {
                        keyList.Add(key);
                    }
                }

            }


            return hashTable;
        }

        /// <summary>
        /// 分組主題，給/分隔的字串
        /// </summary>
        /// <param name="keys">字串例表 cmd/demo,cmd/demo2,abc/demo3,abc/demo4</param>
        public static List<string> GroupTitle(List<string> keys)
        {
            if (keys == null)
            {
                return null;
            }
            List<string> titles = new List<string>();

            if (keys.Count == 0)
            {
                return titles;
            }

            int lastIndext;
            string title;
            foreach (string item in keys)
            {
                // Unlike GroupTitleKey this splits at the last backslash, so cmd\a\b gives title
                // cmd\a.
                lastIndext = item.LastIndexOf('\\');
                if (lastIndext >= 0)
                {
                    title = item.Substring(0, lastIndext);
                    // The linear search keeps titles distinct in first-seen order, at quadratic
                    // cost for long lists.
                    if (titles.LastIndexOf(title) == -1)
                    {
                        titles.Add(title);
                    }
                }

            }


            return titles;
        }
    }
}
