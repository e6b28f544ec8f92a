/*
 * Reads two flags from an application configuration source into the shared static Info once, when
 * the class is first touched, so all callers see the same values.
 */
using LuckyDraw.Model;
using System;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    public class StatsConfigs
    {
        public static StatsConfigInfo Info;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static StatsConfigs()
        {
            Info = new StatsConfigInfo();
            AppConfigPro config = new AppConfigPro(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(4354));
            Info.CopyRight = !config.AppConfigGet("CopyRight").Equals("true");
            // This comparison is case-sensitive against "True", so the lowercase "true" leaves
            // StackTraceLog false.
            Info.StackTraceLog = config.AppConfigGet(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87046)).Equals(bool.TrueString);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsConfigs()
        {
        }
    }
}
