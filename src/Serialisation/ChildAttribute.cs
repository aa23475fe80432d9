/*
 * Attribute on a base type that names the JSON field used to choose its subtype.
 */
using System;

namespace Quanevio.Serialisation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public class ChildAttribute : Attribute
    {
        public String AttributeName { get; set; }
    }
}
