/*
 * Prepares text for display, mainly Arabic, by passing each line to ArabicFixerTool.FixLine after
 * setting its display options. The tool's options are static fields, so each call's flags stay set
 * for every later call until changed, and calls made at the same time can affect each other. The
 * overloads chain into the three-flag version, and the rtl overload also splits mixed text into
 * runs.
 */
using System;

namespace ArabicSupport
{
    public class ArabicFixer
    {
        public static string Fix(string str)
        {
            // Defaults: no tashkeel, Hindu numerals on.
            return Fix(str, false, true);
        }

        /// <summary>
        /// With rtl false, words are grouped on spaces. A word whose middle character lowercases to
        /// a lowercase letter (a cased script such as Latin; Arabic letters have no case and fail
        /// the test) is kept as is. The words gathered before it are fixed together as one block.
        /// For example, "A B word C" fixes "A B " as a block, appends "word ", then fixes "C " at
        /// the end.
        /// </summary>
        public static string Fix(string str, bool rtl)
        {
            if (rtl)
            {
                return Fix(str);
            }

            string[] words = str.Split(' ');

            string ret = string.Empty;
            string tmp = string.Empty;

            foreach (var item in words)
            {
                if (item.Length > 0 && Char.IsLower(item.ToLower()[item.Length / 2]))
                {
                    ret += Fix(tmp) + item + ' ';
                    tmp = string.Empty;
                }
                else
                {
                    tmp += item + ' ';
                }
            }

            if (tmp != string.Empty)
                ret += Fix(tmp);

            return ret;
        }

        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
        {
            // To support Windows, Mac, Linux, ...
            ArabicFixerTool.showTashkeel = showTashkeel;
            // The flags must be set before any FixLine call, because FixLine reads them from the
            // static fields.
            ArabicFixerTool.useHinduNumbers = useHinduNumbers;
            // "\r\n" and lone "\n" are normalised to the platform newline so each line can be fixed
            // on its own.
            if (str.Contains("\n"))
            {
                str = str.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            // Each line is fixed on its own and the lines are joined again with
            // Environment.NewLine, so line order is kept.
            if (str.Contains(Environment.NewLine))
            {
                var separator = new[] { Environment.NewLine };
                var sentences = str.Split(separator, StringSplitOptions.None);
                if (sentences.Length == 0)
                {
                    return ArabicFixerTool.FixLine(str);
                }
                else if (sentences.Length <= 1)
                {
                    return ArabicFixerTool.FixLine(str);
                }
                var resultString = ArabicFixerTool.FixLine(sentences[0]);
				for (int i = 1; i < sentences.Length; ++i)
                {
                    resultString += Environment.NewLine + ArabicFixerTool.FixLine(sentences[i]);
                }
                return resultString;
            }
            return ArabicFixerTool.FixLine(str);
        }

        public static string Fix(string str, bool showTashkeel, bool combineTashkeel, bool useHinduNumbers)
        {
            // combineTashkeel is set only here, so its last value also applies to later calls made
            // through the other overloads.
            ArabicFixerTool.combineTashkeel = combineTashkeel;
            return Fix(str, showTashkeel, useHinduNumbers);
        }
    }
}
