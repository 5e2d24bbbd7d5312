using PrineRex.LevelBaker;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Stands for the game's level generator: for each level asked for, it answers on the next frame
    /// with a seed and the level's star count, both drawn from the level's number.
    /// </summary>
    public class ExampleLevelGenerator : AbstractLevelGeneratorWrapper
    {
        protected override void _GenerateSeed(int levelID, int parametersID)
        {
            var random = new System.Random(levelID * 1000 + parametersID);
            var seed = random.Next(1, 100000);
            var stars = random.Next(1, 4);
            Host.RunOnMainThread(() => SeedFound?.Invoke(parametersID, seed, stars));
        }
    }
}
