// Stand-in for Mono.Android's Android.Runtime.GeneratedEnumAttribute: marks a parameter or return
// value whose Java int was bound as a C# enum.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
