/*
 * Remote config contract: initialise, apply remote values to a config, announce changes.
 */
using UnityEngine.Events;

namespace PrineRex.Config
{
    public interface IRemoteConfigService
    {
        UnityAction OnChanged { get; set; }

        void Init();

        void TryApplyRemote(AbstractConfig config);
    }
}
