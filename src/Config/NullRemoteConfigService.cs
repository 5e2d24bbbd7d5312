/*
 * A do-nothing remote-config service. Init starts nothing, TryApplyRemote leaves configs
 * unchanged, and this class never raises OnChanged.
 */
using JetBrains.Annotations;
using UnityEngine.Events;

namespace PrineRex.Config
{
    [UsedImplicitly]
    public class NullRemoteConfigService : IRemoteConfigService
    {
        public UnityAction OnChanged { get; set; }

        public void Init()
        {
        }

        public void TryApplyRemote(AbstractConfig config)
        {
        }
    }
}
