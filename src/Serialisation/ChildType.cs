/*
 * Maps one discriminator string to a concrete DTO type. A base type may carry several of these.
 */
using System;

namespace Quanevio.Serialisation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class ChildType : Attribute
    {
            public String StringValue { get; set; }
            public Type DtoType { get; set; }
    }
}
