namespace EasyNamer {
    using System;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {



        static MainWindow() {
            Shortcut_AddFile = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder = new System.Windows.Input.RoutedCommand();
            Shortcut_Undo = new System.Windows.Input.RoutedCommand();
            Shortcut_Redo = new System.Windows.Input.RoutedCommand();
            Shortcut_Up = new System.Windows.Input.RoutedCommand();
            Shortcut_Down = new System.Windows.Input.RoutedCommand();
            Shortcut_SortList = new System.Windows.Input.RoutedCommand();
            Shortcut_SelectedDelete = new System.Windows.Input.RoutedCommand();
            Shortcut_AllDelete = new System.Windows.Input.RoutedCommand();
            Shortcut_OpenSavingFolder = new System.Windows.Input.RoutedCommand();
            Shortcut_Run = new System.Windows.Input.RoutedCommand();
            Shortcut_Exit = new System.Windows.Input.RoutedCommand();
            Shortcut_BtReplace_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Start_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Last_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_All_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Range_String1 = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Range_String2 = new System.Windows.Input.RoutedCommand();
            Shortcut_BtSplit_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Number = new System.Windows.Input.RoutedCommand();
            Shortcut_BtChangeUpperLowerCase = new System.Windows.Input.RoutedCommand();
            Shortcut_BtChangeLocation = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLanguage_Translate = new System.Windows.Input.RoutedCommand();
            Shortcut_BtTitleToFilename = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Folder_Before = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Folder_After = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Direct = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLoadFromExcel = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLoadFromTxt = new System.Windows.Input.RoutedCommand();
            Shortcut_btInsert_String = new System.Windows.Input.RoutedCommand();
            Shortcut_btDateTime_ToFilename = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder_3 = new System.Windows.Input.RoutedCommand();
            Shortcut_btNum_ToDigitNum = new System.Windows.Input.RoutedCommand();
            Shortcut_btMove_String = new System.Windows.Input.RoutedCommand();
            Shortcut_btIncrease_Number = new System.Windows.Input.RoutedCommand();
            Shortcut_btProcess_Space = new System.Windows.Input.RoutedCommand();
            Shortcut_btRegular_Expression = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Direct_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_1 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_3 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_4 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_5 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_6 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_7 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_8 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_9 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_10 = new System.Windows.Input.RoutedCommand();
        }
    }
}
namespace EasyNamer.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EasyNamer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DOC_EXECUTETEXT {
            get {
                return ResourceManager.GetString("DOC_EXECUTETEXT", resourceCulture);
            }
        }
        
        internal static string DOC_FINISHED {
            get {
                return ResourceManager.GetString("DOC_FINISHED", resourceCulture);
            }
        }
        
        internal static string DOC_FINISHED_MULTIFOLDERS_BACKUP {
            get {
                return ResourceManager.GetString("DOC_FINISHED_MULTIFOLDERS_BACKUP", resourceCulture);
            }
        }
        
        internal static string DOC_RESULTRENAMETEXT {
            get {
                return ResourceManager.GetString("DOC_RESULTRENAMETEXT", resourceCulture);
            }
        }
        
        internal static string DOC_RESULTRENAMETEXT_WARNING {
            get {
                return ResourceManager.GetString("DOC_RESULTRENAMETEXT_WARNING", resourceCulture);
            }
        }
        
        internal static string LINE_EQUAL {
            get {
                return ResourceManager.GetString("LINE_EQUAL", resourceCulture);
            }
        }
        
        internal static string N003894 {
            get {
                return ResourceManager.GetString("N003894", resourceCulture);
            }
        }
        
        internal static string N005678 {
            get {
                return ResourceManager.GetString("N005678", resourceCulture);
            }
        }
        
        internal static string N007818 {
            get {
                return ResourceManager.GetString("N007818", resourceCulture);
            }
        }
        
        internal static string N008354 {
            get {
                return ResourceManager.GetString("N008354", resourceCulture);
            }
        }
        
        internal static string N016860 {
            get {
                return ResourceManager.GetString("N016860", resourceCulture);
            }
        }
        
        internal static string N046564 {
            get {
                return ResourceManager.GetString("N046564", resourceCulture);
            }
        }
        
        internal static string N046628 {
            get {
                return ResourceManager.GetString("N046628", resourceCulture);
            }
        }
        
        internal static string N046672 {
            get {
                return ResourceManager.GetString("N046672", resourceCulture);
            }
        }
        
        internal static string N046696 {
            get {
                return ResourceManager.GetString("N046696", resourceCulture);
            }
        }
        
        internal static string N046718 {
            get {
                return ResourceManager.GetString("N046718", resourceCulture);
            }
        }
        
        internal static string N046740 {
            get {
                return ResourceManager.GetString("N046740", resourceCulture);
            }
        }
        
        internal static string N046768 {
            get {
                return ResourceManager.GetString("N046768", resourceCulture);
            }
        }
        
        internal static string N046798 {
            get {
                return ResourceManager.GetString("N046798", resourceCulture);
            }
        }
        
        internal static string N046828 {
            get {
                return ResourceManager.GetString("N046828", resourceCulture);
            }
        }
        
        internal static string N046854 {
            get {
                return ResourceManager.GetString("N046854", resourceCulture);
            }
        }
        
        internal static string N046882 {
            get {
                return ResourceManager.GetString("N046882", resourceCulture);
            }
        }
        
        internal static string N046912 {
            get {
                return ResourceManager.GetString("N046912", resourceCulture);
            }
        }
        
        internal static string N046942 {
            get {
                return ResourceManager.GetString("N046942", resourceCulture);
            }
        }
        
        internal static string N047180 {
            get {
                return ResourceManager.GetString("N047180", resourceCulture);
            }
        }
        
        internal static string N047214 {
            get {
                return ResourceManager.GetString("N047214", resourceCulture);
            }
        }
        
        internal static string N047440 {
            get {
                return ResourceManager.GetString("N047440", resourceCulture);
            }
        }
        
        internal static string N047448 {
            get {
                return ResourceManager.GetString("N047448", resourceCulture);
            }
        }
        
        internal static string N047474 {
            get {
                return ResourceManager.GetString("N047474", resourceCulture);
            }
        }
        
        internal static string N047500 {
            get {
                return ResourceManager.GetString("N047500", resourceCulture);
            }
        }
        
        internal static string N047524 {
            get {
                return ResourceManager.GetString("N047524", resourceCulture);
            }
        }
        
        internal static string N047550 {
            get {
                return ResourceManager.GetString("N047550", resourceCulture);
            }
        }
        
        internal static string N047576 {
            get {
                return ResourceManager.GetString("N047576", resourceCulture);
            }
        }
        
        internal static string N047604 {
            get {
                return ResourceManager.GetString("N047604", resourceCulture);
            }
        }
        
        internal static string N047628 {
            get {
                return ResourceManager.GetString("N047628", resourceCulture);
            }
        }
        
        internal static string N047654 {
            get {
                return ResourceManager.GetString("N047654", resourceCulture);
            }
        }
        
        internal static string N047680 {
            get {
                return ResourceManager.GetString("N047680", resourceCulture);
            }
        }
    }
}
namespace EasyNamer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
