/*
 * Holds an empty Initialize method, an empty static constructor and an instance constructor that
 * passes the new instance to a single helper.
 */
using System.Runtime.CompilerServices;

namespace LuckyDraw.Protection
{
    internal partial class ProtectionStub
    {
        private static bool initialized;
        /// <summary>
        /// Initialize has an empty body, so calls to it have no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtectionStub()
        {
            eGR5m2UN6fb7rL8Jgmag(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtectionStub()
        {
        }
    }
}
