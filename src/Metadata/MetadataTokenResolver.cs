/*
 * Resolves metadata tokens of the assembly's first module into runtime type and field handles. The
 * static constructor stores that module's handle once, before any static member of the class runs,
 * and both resolvers read the stored handle. The small helpers wrap Type, Assembly and Module
 * calls that the static constructor chains through, and two of them return constant booleans.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Metadata
{
    internal partial class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            // A token that is not valid in this module makes the lookup throw an
            // ArgumentOutOfRangeException instead of returning an empty handle.
            return MetadataTokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return MetadataTokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
            DI2IvJUNDEAxL5SYKdn1(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataTokenResolver()
        {
            // Index 0 picks the first module that GetModules returns; the cast to Module[] holds
            // because GetModules returns that array typed as object.
            MetadataTokenResolver.moduleHandle =
                GetModuleHandle(
                    ((global::System.Reflection.Module[])
                        GetModules(
                            GetTypeFromHandle(
                                typeof(MetadataTokenResolver).TypeHandle
                            ).Assembly
                        )
                    )[0]
                );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModules(object assembly)
        {
            return ((Assembly)assembly).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(object module)
        {
            return ((System.Reflection.Module)module).ModuleHandle;
        }

        /// <summary>
        /// Set only by the static constructor; the type initializer runs before either resolver can
        /// read it.
        /// </summary>
        internal static ModuleHandle moduleHandle;
    }
}
