// Stand-in for the obfuscator's runtime that the recovered code still calls: its string decoders,
// its module initializer and its constructor hooks. The decoders return "str" + id, the
// placeholder the code itself already uses; they decode nothing. Initializers and hooks do nothing.
using System;

namespace jAv4ubXurrLVv84n5x
{
    internal static class XDBm2lpjMEPf5Ubo2V
    {
        internal static string nTyeneMQJd(int id) { return "str" + id; }
    }
}

namespace Uvfr4C02WdgfZMBkbm9
{
    internal static class NYjaLt05l50OGDUicTv
    {
        internal static string Bh3Z6p2Qhg(int id) { return "str" + id; }
    }
}

namespace p5rxOammRU5MABE92N
{
    internal static class aGTmAxfcVbppDwPDtE
    {
        internal static string MF31JCyOfE(int id) { return "str" + id; }
    }
}

namespace hcxWtx1P3NqKgrq9Ou
{
    internal static class xN27iEP6xhIp4Msa3s
    {
        internal static string sNXPxIwuO0(int id) { return "str" + id; }
    }
}

namespace VkEbiGSrnTZUT4J5SZ
{
    internal static class IvOXjaKV5jIVUSI26k
    {
        internal static void RlchGRFzEi3yC() { }
    }
}

namespace LuckyDraw.Properties
{
    internal static class RuntimeSupport
    {
        internal static class Loader
        {
            internal static void Initialize() { }
        }
    }

    internal sealed partial class Settings
    {
        private static void InitializeBase(object instance) { }
    }
}

namespace LuckyDraw
{
    internal static class RuntimeGuard
    {
        internal static bool Check() { return false; }
    }

    public partial class frmPersonHandInput
    {
        private static void QlLrW0QH0lY8o2ONInV(object instance) { }
    }

    public partial class frmFileRename
    {
        private static void XJL5D4KstN54ThfIyIH(object instance) { }
    }

    public partial class frmHelpCopyApp
    {
        private static void PrepareForm(object instance) { }
    }

    public partial class frmPerson
    {
        private static void z5qD7N9YDxTYSX4rZKW() { }

        private static string VeQX1B9aDSScgt8yBhQ() { return string.Empty; }
    }
}

namespace LuckyDraw.Metadata
{
    internal partial class MetadataTokenResolver
    {
        private static void DI2IvJUNDEAxL5SYKdn1(object instance) { }
    }
}

namespace LuckyDraw.Protection
{
    internal partial class ProtectionStub
    {
        private static void eGR5m2UN6fb7rL8Jgmag(object instance) { }
    }
}

namespace LuckyDraw.Model
{
    public partial class FixWinnerInfo
    {
        private static void Initialize(object instance) { }
    }
}
