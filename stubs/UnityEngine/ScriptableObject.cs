// Stand-in for Unity's UnityEngine.ScriptableObject (the engine is not rebuilt here): a data asset.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            var asset = new T();
            Fields.FillDefaults(asset, false);
            return asset;
        }
    }
}
