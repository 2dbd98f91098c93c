using System.Collections.Generic;

namespace Elite.galnoFen.App.Utility
{
    /// <summary>
    /// The pairs (or larger groups) of the samples that the dual method compares.
    /// </summary>
    public static class Combinations
    {
        /// <summary>
        /// Every choice of count items in the given order: {A,B,C},2 gives AB, AC, BC.
        /// </summary>
        public static string[][] GetCombinations(string[] items, int count)
        {
            List<string[]> result = new List<string[]>();
            Add(items, count, 0, new List<string>(), result);
            return result.ToArray();
        }

        private static void Add(string[] items, int count, int start, List<string> chosen, List<string[]> result)
        {
            if (chosen.Count == count)
            {
                result.Add(chosen.ToArray());
                return;
            }
            for (int i = start; i < items.Length; i++)
            {
                chosen.Add(items[i]);
                Add(items, count, i + 1, chosen, result);
                chosen.RemoveAt(chosen.Count - 1);
            }
        }
    }
}
