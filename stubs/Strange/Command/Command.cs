// Stand-in for StrangeIoC's strange.extensions.command.impl.Command (the library is not rebuilt here).
namespace strange.extensions.command.impl
{
    /// <summary>
    /// Made, injected and executed by the command binder on each dispatch of its signal. Retain keeps
    /// it referenced until Release, for work that ends later.
    /// </summary>
    public class Command
    {
        internal CommandBinder commandBinder;

        public virtual void Execute()
        {
        }

        public void Retain()
        {
            commandBinder.retained.Add(this);
        }

        public void Release()
        {
            commandBinder.retained.Remove(this);
        }
    }
}
