using System.Collections.Generic;
using UnityEngine;

namespace PrineRex.Strange
{
    // PrineRex.Context would hide a plain Context here.
    using Context = strange.extensions.context.api.Context;

    /// <summary>
    /// Start maps each module's bindings in the order added, then its own, then initializes each
    /// module in that order, and last runs TInit.
    /// </summary>
    public class TapContext<TInit> : Context where TInit : IContextInitializer, new()
    {
        private readonly List<ContextModule> modules = new List<ContextModule>();

        public TapContext(MonoBehaviour view) : base(view)
        {
        }

        public override void Start()
        {
            AddModules();
            foreach(var module in modules) module.MapBindings();
            MapBindings();
            PostBindings();
            foreach(var module in modules) module.Initialize();

            var initializer = new TInit();
            injectionBinder.injector.Inject(initializer);
            initializer.InitializeContext();
        }

        protected virtual void AddModules()
        {
        }

        protected virtual void MapBindings()
        {
        }

        protected virtual void PostBindings()
        {
        }

        protected void Add<T>() where T : ContextModule, new()
        {
            modules.Add(new T { injectionBinder = injectionBinder, mediationBinder = mediationBinder, commandBinder = commandBinder });
        }
    }
}
