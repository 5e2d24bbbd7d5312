/*
 * Level asset that also stores a seed and a parameter set ID.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.LevelPacks
{
    public class BakedLevelConfig : LevelConfig
    {
        [UsedImplicitly] public int seed;
        [UsedImplicitly] public int parametersID;
    }
}
