/*
 * Empty marker attribute built on Unity's PropertyAttribute. It carries no data of its own.
 */
using UnityEngine;

namespace PrineRex.Config
{
    public class ConfigIDAttribute : PropertyAttribute
    {
    }
}
