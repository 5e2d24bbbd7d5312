// Stand-in for StrangeIoC's signal command binder (the library is not rebuilt here).
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    public class CommandBinder
    {
        private readonly Dictionary<Type, CommandBinding> bindings = new Dictionary<Type, CommandBinding>();
        internal readonly HashSet<Command> retained = new HashSet<Command>();
        private readonly IInjectionBinder injectionBinder;

        public CommandBinder(IInjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        /// <summary>
        /// Returns the signal's existing binding when there is one. The first binding makes the signal
        /// an injectable singleton and runs the bound commands on each of its dispatches.
        /// </summary>
        public CommandBinding Bind<T>() where T : BaseSignal
        {
            CommandBinding binding;
            if(bindings.TryGetValue(typeof(T), out binding)) return binding;
            bindings[typeof(T)] = binding = new CommandBinding();
            injectionBinder.Bind<T>().ToSingleton();
            var signal = injectionBinder.GetInstance<T>();
            signal.commandListener += payload => Run(binding, signal.payloadTypes, payload);
            return binding;
        }

        /// <summary>
        /// Each command is made and injected, its members of a payload type getting that payload, then
        /// executed.
        /// </summary>
        private void Run(CommandBinding binding, Type[] payloadTypes, object[] payload)
        {
            var extras = new Dictionary<Type, object>();
            for(var i = 0; i < payloadTypes.Length; i++) extras[payloadTypes[i]] = payload[i];
            foreach(var type in binding.values)
            {
                var command = (Command)Activator.CreateInstance(type, true);
                command.commandBinder = this;
                injectionBinder.injector.Inject(command, extras);
                command.Execute();
            }
        }
    }
}
