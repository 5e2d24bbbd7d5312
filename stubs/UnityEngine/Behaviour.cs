// Stand-in for Unity's UnityEngine.Behaviour (the engine is not rebuilt here): a component that can be switched off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool enabledSelf = true;

        public bool enabled
        {
            get => enabledSelf;
            set
            {
                if (enabledSelf == value) return;
                enabledSelf = value;
                if (gameObject != null) RefreshState();
            }
        }

        public bool isActiveAndEnabled => live;

        internal override bool EnabledFlag => enabledSelf;
    }
}
