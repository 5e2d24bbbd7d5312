using PrineRex.Gameplay;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The "Gameplay" scene: the game's camera, which renders the level into the gameplay tab. The
    /// game's own level objects are not part of the framework.
    /// </summary>
    internal static class GameplayScene
    {
        public static void Register()
        {
            Host.RegisterScene("Gameplay", () =>
            {
                var camera = new GameObject("GameplayCamera");
                camera.AddComponent<Camera>();
                camera.AddComponent<GraphicRaycaster>();
                camera.AddComponent<AudioListener>();
                camera.AddComponent<GameplayCamera>();
            });
        }
    }
}
