/*
 * Gives static access to the single generator instance. GenerateSeed forwards to the subclass's
 * _GenerateSeed, and results are announced through the static SeedFound callback.
 */
using UnityEngine;
using UnityEngine.Events;
using PrineRex.Utils.Behaviours;


namespace PrineRex.LevelBaker
{
    public abstract class AbstractLevelGeneratorWrapper : Singleton<AbstractLevelGeneratorWrapper>
    {
        public static UnityAction<int, int, int> SeedFound;

        public static void GenerateSeed(int levelID, int parametersID) { Instance._GenerateSeed(levelID, parametersID); }

        protected abstract void _GenerateSeed(int levelID, int parametersID);
    }
}
