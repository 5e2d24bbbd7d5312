using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    /// <summary>
    /// Turns one line of Arabic in logical order into presentation forms in left-to-right display
    /// order.
    /// </summary>
    internal static class ArabicFixerTool
    {
        internal static bool showTashkeel = false;
        internal static bool combineTashkeel = true;
        internal static bool useHinduNumbers = true;

        private const char Tatweel = '\u0640';
        private const int LamIsolated = 0xFEDD;

        /// <summary>
        /// Forms of each letter from U+0621 to U+064A, whose isolated forms follow one another from
        /// U+FE80: 4 isolated, final, initial and medial (joins both sides); 2 isolated and final
        /// (joins the letter before only); 1 isolated (joins neither); 0 not a letter.
        /// </summary>
        private const string FormCounts = "122224242444442222444444440000004444444224";

        /// <summary>
        /// Letter to its isolated form; the other forms follow it.
        /// </summary>
        private static readonly List<ArabicMapping> letters = new List<ArabicMapping>();

        /// <summary>
        /// Alef after lam to the isolated form of their ligature; the final form follows it.
        /// </summary>
        private static readonly List<ArabicMapping> lamAlefs = new List<ArabicMapping>
        {
            new ArabicMapping(0x0622, 0xFEF5), new ArabicMapping(0x0623, 0xFEF7),
            new ArabicMapping(0x0625, 0xFEF9), new ArabicMapping(0x0627, 0xFEFB)
        };

        private class Glyph
        {
            public int form;
            public int forms;
            public string marks = string.Empty;
        }

        static ArabicFixerTool()
        {
            int form = 0xFE80;
            for (int i = 0; i < FormCounts.Length; ++i)
            {
                if (FormCounts[i] != '0')
                    letters.Add(new ArabicMapping(0x0621 + i, form));
                form += FormCounts[i] - '0';
            }
        }

        internal static string FixLine(string line)
        {
            var glyphs = new List<Glyph>();
            bool arabic = false;
            foreach (char c in line)
            {
                if (c >= '\u064B' && c <= '\u0652')
                {
                    if (showTashkeel && glyphs.Count > 0)
                        glyphs[glyphs.Count - 1].marks += c;
                    continue;
                }

                var lamAlef = lamAlefs.Find(m => m.from == c);
                if (lamAlef != null && glyphs.Count > 0 && glyphs[glyphs.Count - 1].form == LamIsolated)
                {
                    glyphs[glyphs.Count - 1].form = lamAlef.to;
                    glyphs[glyphs.Count - 1].forms = 2;
                    continue;
                }

                var letter = letters.Find(m => m.from == c);
                arabic |= letter != null;
                char shown = useHinduNumbers && c >= '0' && c <= '9' ? (char)(c - '0' + 0x0660) : c;
                int forms = c == Tatweel ? 4 : letter != null ? FormCounts[c - 0x0621] - '0' : 0;
                glyphs.Add(new Glyph { form = letter != null ? letter.to : shown, forms = forms });
            }

            if (!arabic)
                return line;

            // Shapes each letter by its neighbours; tashkeel stays on its letter or, when not
            // combined, becomes its own glyph (on a tatweel inside a joined run where one exists).
            var units = new List<string>();
            for (int i = 0; i < glyphs.Count; ++i)
            {
                var g = glyphs[i];
                bool joinsBefore = g.forms >= 2 && i > 0 && glyphs[i - 1].forms == 4;
                bool joinsAfter = g.forms == 4 && i + 1 < glyphs.Count && glyphs[i + 1].forms >= 2;
                int offset = joinsAfter ? (joinsBefore ? 3 : 2) : (joinsBefore ? 1 : 0);
                char form = (char)(g.form == Tatweel ? g.form : g.form + offset);

                if (combineTashkeel)
                {
                    units.Add(form + g.marks);
                    continue;
                }

                units.Add(form.ToString());
                foreach (char mark in g.marks)
                {
                    int isolated = 0xFE70 + 2 * (mark - 0x064B);
                    bool onTatweel = joinsAfter && mark != '\u064C' && mark != '\u064D';
                    units.Add(((char)(onTatweel ? isolated + 1 : isolated)).ToString());
                }
            }

            // Reverses the line, but each run of Latin letters and digits (with what lies between
            // them) keeps its own order.
            var result = new StringBuilder(line.Length);
            for (int end = units.Count - 1; end >= 0; --end)
            {
                if (!IsLeftToRight(units[end][0]))
                {
                    result.Append(units[end]);
                    continue;
                }

                int start = end;
                for (int i = end - 1; i >= 0 && !IsRightToLeft(units[i][0]); --i)
                {
                    if (IsLeftToRight(units[i][0]))
                        start = i;
                }

                for (int i = start; i <= end; ++i)
                    result.Append(units[i]);
                end = start;
            }

            return result.ToString();
        }

        private static bool IsArabicBlock(char c)
        {
            return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
        }

        private static bool IsLeftToRight(char c)
        {
            return char.IsDigit(c) || (char.IsLetter(c) && !IsArabicBlock(c));
        }

        private static bool IsRightToLeft(char c)
        {
            return IsArabicBlock(c) && !char.IsDigit(c);
        }
    }
}
