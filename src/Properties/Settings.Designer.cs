namespace LuckyDraw.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        public static Settings Default {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Settings() {
            RuntimeSupport.Loader.Initialize();
            InitializeBase(this);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Settings() {
            InitializeRuntime();
            defaultInstance = ((Settings)(Synchronize(new Settings())));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() {
            return false;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            RuntimeSupport.Loader.Initialize();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Synchronize(object settings) {
            return System.Configuration.SettingsBase.Synchronized((System.Configuration.SettingsBase)settings);
        }
    }
}
