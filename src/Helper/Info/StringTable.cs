using System;

namespace Helper.Info
{
    /// <summary>
    /// Stand-in for the program's hidden-string table. The program's own strings are hidden behind
    /// their ids and are not decoded here: each id gives its own decimal text (e.g. "18137"), so
    /// paths, keys and labels built from hidden strings carry the id as their name.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString();
        }
    }
}
