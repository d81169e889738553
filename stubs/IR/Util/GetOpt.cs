// Stand-in for the maker's command-line library (CodePoints): getopt-style option parsing.
using System;

namespace CodePoints
{
    /// <summary>
    /// Reads the options of args one call at a time, the way getopt does: a letter in optstring is
    /// an option, a letter followed by ':' takes an argument (the rest of the word or the next
    /// word). Options end at the first word that is not one, or after "--".
    /// </summary>
    public static class GetOpt
    {
        private static int s_index;
        private static int s_position = 1;

        /// <summary>The argument of the last option read.</summary>
        public static string Text { get; private set; }

        /// <summary>The last option letter read; for '?', the unknown one.</summary>
        public static char Item { get; private set; }

        /// <summary>The next option letter, '?' for an unknown one or one that lacks its argument, -1 at the end.</summary>
        public static int GetOptions(string[] args, string optstring)
        {
            Text = null;
            if (s_index >= args.Length || args[s_index].Length < 2 || args[s_index][0] != '-')
                return -1;
            if (args[s_index] == "--")
            {
                s_index++;
                return -1;
            }
            string word = args[s_index];
            Item = word[s_position++];
            bool wordDone = s_position >= word.Length;
            int at = Item == ':' ? -1 : optstring.IndexOf(Item);
            bool takesArgument = at >= 0 && at + 1 < optstring.Length && optstring[at + 1] == ':';
            if (takesArgument && !wordDone)
            {
                Text = word.Substring(s_position);
                wordDone = true;
            }
            else if (takesArgument)
            {
                if (s_index + 1 >= args.Length)
                    at = -1;
                else
                    Text = args[++s_index];
            }
            if (wordDone)
            {
                s_index++;
                s_position = 1;
            }
            return at < 0 ? '?' : Item;
        }
    }
}
