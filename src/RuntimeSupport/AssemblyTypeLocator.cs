using System;

namespace RuntimeSupport
{
    /// <summary>
    /// Turns a metadata token into a type handle of this program's module. The token names a type
    /// reference of the original build, so here it resolves whatever this build holds at that
    /// place, which is not the hidden type.
    /// </summary>
    public static class AssemblyTypeLocator
    {
        public static RuntimeTypeHandle ResolveTypeHandle(int token) => typeof(AssemblyTypeLocator).Module.ResolveType(token).TypeHandle;
    }
}
