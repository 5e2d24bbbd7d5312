// Stand-in for Unity's UnityEngine.Events.UnityAction (the engine is not rebuilt here).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
