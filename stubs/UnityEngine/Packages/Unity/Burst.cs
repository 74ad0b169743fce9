// Stand-in for Unity.Burst's BurstCompile attribute: a marker; the job runs as ordinary C#.
using System;

namespace Unity.Burst
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method)]
    public sealed class BurstCompileAttribute : Attribute
    {
    }
}
