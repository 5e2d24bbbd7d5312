using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// LevelBaker, as the example's bake line runs it: a copy of a pack baked with the example's
    /// generator into a temporary folder.
    /// </summary>
    public class LevelBakerTests
    {
        private static string BakeDirectory(string output) => Regex.Match(output, @"into (\S+)").Groups[1].Value;

        [Fact]
        public void BakeFillsTheMissingLevelsUpToFillUpToAndWritesThem()
        {
            // The last pack (2) has levels 0-3; the bake fills 4 and 5, which are levels 11 and 12 of
            // the game (7 levels in the packs before it), also after the same baker baked pack 1.
            var output = ExampleRun.Run("bake 1 3\nbake").After("bake 1 3").Of("bake");
            var directory = BakeDirectory(output);
            Assert.EndsWith("[LevelBaker] Bake complete.\n", output);
            Assert.Equal(new[] { "Level11.json", "Level12.json" }, Directory.GetFiles(directory).Select(Path.GetFileName).OrderBy(n => n));
            foreach (var realLevelID in new[] { 11, 12 })
            {
                // The example's generator draws the seed and stars from the level's number.
                var random = new Random(realLevelID * 1000);
                var seed = random.Next(1, 100000);
                var stars = random.Next(1, 4);
                var json = File.ReadAllText(Path.Combine(directory, "Level" + realLevelID + ".json"));
                Assert.StartsWith("{\"type\": \"PrineRex.LevelPacks.BakedLevelConfig\"", json);
                Assert.Contains("\"seed\":" + seed + ",", json);
                Assert.Contains("\"parametersID\":0,", json);
                Assert.Contains("\"stars\":" + stars + ",", json);
            }
            Directory.Delete(directory, true);
        }
    }
}
