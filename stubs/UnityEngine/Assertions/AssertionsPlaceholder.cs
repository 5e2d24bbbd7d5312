// Stand-in for Unity's UnityEngine.Assertions namespace (the engine is not rebuilt here).
namespace UnityEngine.Assertions
{
    // Placeholder: src imports this namespace (LevelPacks/LevelPackData) but uses nothing from it,
    // and a using directive needs the namespace to exist.
    internal static class AssertionsPlaceholder
    {
    }
}
