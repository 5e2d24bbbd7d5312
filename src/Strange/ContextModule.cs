/*
 * Base for feature modules: the three binders must be assigned before MapBindings runs, since
 * GetInstance and BindSignalToCommand are thin wrappers over the injection and command binders.
 */
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace PrineRex.Strange
{
    /// <summary>
    /// One feature's part of the context: its bindings, then its start-up once all are bound.
    /// </summary>
    public abstract class ContextModule
    {
        protected internal IInjectionBinder injectionBinder;
        protected internal MediationBinder mediationBinder;
        protected internal CommandBinder commandBinder;

        public virtual void MapBindings()
        {
        }

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Resolves through the injection binder, so singleton bindings give every module the same
        /// instance.
        /// </summary>
        protected T GetInstance<T>()
        {
            return injectionBinder.GetInstance<T>();
        }

        /// <summary>
        /// After this, each dispatch of TSignal creates and runs a TCommand.
        /// </summary>
        protected void BindSignalToCommand<TSignal, TCommand>() where TSignal : BaseSignal where TCommand : Command
        {
            commandBinder.Bind<TSignal>().To<TCommand>();
        }
    }
}
