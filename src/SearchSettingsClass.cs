/*
 * Keeps shared search state for a ListView: ReloadMatches collects indexes of items whose chosen
 * column contains the text, and GetNextMatch and GetPreviousMatch step Selected through them,
 * optionally wrapping. Call ReloadMatches first; both steppers only read Matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PackageEditor
{
    public static class SearchSettingsClass
    {
        public static List<int> Matches = new List<int>();
        public static int Selected = -1;
        /// <summary>
        /// Subitem column searched; 1 is the second column, since SubItems[0] holds the item text.
        /// </summary>
        public static int MatchType = 1;
        public static bool CaseSensitive = false;
        public static bool WrapAround = false;

        public static void ReloadMatches(ListView List, string Match)
        {
            Matches.Clear();

            SynchronizedInvoke.Invoke(List, () =>
            {
                foreach (ListViewItem item in List.Items)
                {
                    if (item.SubItems[MatchType].Text.IndexOf(Match, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        Matches.Add(item.Index);
                    }
                }
            });
        }

        public static int GetNextMatch()
        {
            // An unknown Selected such as -1 gives IndexOf -1, so CurPos 0 picks the first match.
            int CurPos = Matches.IndexOf(Selected) + 1;
            if (CurPos < Matches.Count)
            {
                Selected = Matches[CurPos];
                return Selected;
            }

            if (WrapAround && Matches.Count > 0)
            {
                Selected = Matches.First();
                return Matches.First();
            }

            return Selected;
        }

        public static int GetPreviousMatch()
        {
            // Here an unknown Selected gives -2, so it falls to wrapping or returns Selected
            // unchanged.
            int CurPos = Matches.IndexOf(Selected) - 1;
            if (CurPos >= 0)
            {
                Selected = Matches[CurPos];
                return Selected;
            }

            if (WrapAround && Matches.Count > 0)
            {
                Selected = Matches.Last();
                return Matches.Last();
            }

            return Selected;
        }
    }
}
