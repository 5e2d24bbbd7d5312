using ArabicSupport;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// ArabicFixer.Fix gives presentation forms in left-to-right display order.
    /// </summary>
    public class ArabicFixerTests
    {
        [Fact]
        public void ShapesWordsByNeighboursAndJoinsLamAlef()
        {
            // مرحبا: meem initial, reh final, hah initial, beh medial, alef final.
            Assert.Equal("\uFE8E\uFE92\uFEA3\uFEAE\uFEE3", ArabicFixer.Fix("\u0645\u0631\u062D\u0628\u0627"));
            // سلام: seen initial, lam-alef final, meem isolated.
            Assert.Equal("\uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0633\u0644\u0627\u0645"));
            // سماء: hamza joins neither side.
            Assert.Equal("\uFE80\uFE8E\uFEE4\uFEB3", ArabicFixer.Fix("\u0633\u0645\u0627\u0621"));
            Assert.Equal("\uFEFB", ArabicFixer.Fix("\u0644\u0627"));
        }

        [Fact]
        public void DropsShowsOrSeparatesTashkeel()
        {
            const string kataba = "\u0643\u064E\u062A\u064E\u0628\u064E";
            Assert.Equal("\uFE90\uFE98\uFEDB", ArabicFixer.Fix(kataba, false, true, true));
            Assert.Equal("\uFE90\u064E\uFE98\u064E\uFEDB\u064E", ArabicFixer.Fix(kataba, true, true, true));
            // Not combined: each fatha is its own glyph, on a tatweel where the letter joins on.
            Assert.Equal("\uFE76\uFE90\uFE77\uFE98\uFE77\uFEDB", ArabicFixer.Fix(kataba, true, false, true));
        }

        [Fact]
        public void KeepsLatinAndDigitRunsInOrder()
        {
            const string text = "\u0645\u0631\u062D\u0628\u0627 Unity 2020 \u0639\u0627\u0644\u0645";
            Assert.Equal("\uFEE2\uFEDF\uFE8E\uFECB Unity \u0662\u0660\u0662\u0660 \uFE8E\uFE92\uFEA3\uFEAE\uFEE3", ArabicFixer.Fix(text));
            Assert.Equal("25 \uFEA9\uFEAA\uFECB", ArabicFixer.Fix("\u0639\u062F\u062F 25", false, false));
            Assert.Equal("Level 12", ArabicFixer.Fix("Level 12"));
        }

        [Fact]
        public void LeftToRightOverloadKeepsLatinWordsInPlace()
        {
            Assert.Equal("Hello  \uFE8E\uFE92\uFEA3\uFEAE\uFEE3World ", ArabicFixer.Fix("Hello \u0645\u0631\u062D\u0628\u0627 World", false));
        }

        [Fact]
        public void FixesEachLine()
        {
            Assert.Equal("\uFE8F\uFE8E\uFE91\n\uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0628\u0627\u0628\n\u0633\u0644\u0627\u0645").Replace("\r\n", "\n"));
        }
    }
}
