/*
 * Base for the project's commands; it adds nothing to the library's Command.
 */
using strange.extensions.command.impl;

namespace PrineRex.Strange
{
    public class TapCommand : Command
    {
    }
}
