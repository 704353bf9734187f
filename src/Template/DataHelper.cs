/*
 * Parses column lists such as "2,4-6" into inclusive ranges and expands those ranges into single
 * numbers. SpliteToIntArray builds on SpliteToIntSegments, so both apply the same rules about
 * which parts are valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace South.Template
{
    public static class DataHelper
    {
        /// <summary>
        /// 列号列表，例如 "2,4-6" 得到 2,4,5,6
        /// </summary>
        public static List<int> SpliteToIntArray(string text, bool skipInvalid)
        {
            // Each range gives end - start + 1 numbers. For "2,4-6", the ranges (2,2) and (4,6)
            // expand to 2, 4, 5, 6. Duplicates are not removed, so "2,2-3" gives 2, 2, 3.
            return SpliteToIntSegments(text, skipInvalid).SelectMany(s => Enumerable.Range(s.Item1, s.Item2 - s.Item1 + 1)).ToList();
        }

        /// <summary>
        /// 列号区间，例如 "1,2-3" 得到 1..1 与 2..3；skipInvalid 为 true 时跳过不是数字或区间的部分，否则抛出 FormatException
        /// </summary>
        public static List<Tuple<int, int>> SpliteToIntSegments(string text, bool skipInvalid)
        {
            List<Tuple<int, int>> segments = new List<Tuple<int, int>>();
            // Empty pieces such as the middle of "1,,3" are dropped before parsing. An empty
            // string gives an empty list.
            foreach (string part in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] bounds = part.Split('-');
                int start, end;
                // A single number "2" splits into one bound, so bounds[0] and the last bound are
                // both 2 and the range is 2..2. "6-4" fails start <= end. "-3" fails because its
                // first bound is empty. "1-2-3" fails the length check.
                if (bounds.Length <= 2 && int.TryParse(bounds[0].Trim(), out start) && int.TryParse(bounds[bounds.Length - 1].Trim(), out end) && start <= end)
                    segments.Add(Tuple.Create(start, end));
                else if (!skipInvalid)
                    throw new FormatException(part);
            }
            return segments;
        }
    }
}
