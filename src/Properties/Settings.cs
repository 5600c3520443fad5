/*
 * Holds per-user options in named groups: entries prefixed HC, entries prefixed F, and a few
 * further flags, numbers and texts. Every property reads and writes the ApplicationSettingsBase
 * indexer under its own name. A read gives the user's stored value when one exists; otherwise it
 * gives the DefaultSettingValue string, converted to the property's type. All access goes through
 * the one shared Default instance. Changed values stay only in memory until Save is called on that
 * instance, and Reset returns them to the defaults.
 */
namespace MivaTo.Properties
{
    /// <summary>
    /// User-scoped settings in the form the settings designer writes. Each default matches the
    /// starting value of the HealthClass, FilterClass or PreferencesClass member it is copied into.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used. The Synchronized wrapper makes each indexer
        /// read and write take a lock. A read followed by a write is still two separate steps, so
        /// two threads updating the same setting can interleave.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Use this instance rather than creating another Settings object, so that every reader
        /// sees the same in-memory values and one Save writes them all.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting makes the value writable and stored per user. DebuggerNonUserCode
        /// makes the debugger step over the accessors. The default string "True" is converted to
        /// the bool true whenever no stored value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCCDROM
        {
            // The indexer returns object, so the cast unboxes it. The key must match a declared
            // settings property name exactly; an unknown name makes ApplicationSettingsBase throw
            // rather than return a default.
            get { return ((bool)(this["HCCDROM"])); }
            // Assigning only changes the in-memory value, and the new value is stored for the user
            // only after Save.
            set { this["HCCDROM"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCUSB
        {
            get { return ((bool)(this["HCUSB"])); }
            set { this["HCUSB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCSnapshot
        {
            get { return ((bool)(this["HCSnapshot"])); }
            set { this["HCSnapshot"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCTools
        {
            get { return ((bool)(this["HCTools"])); }
            set { this["HCTools"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCZombies
        {
            get { return ((bool)(this["HCZombies"])); }
            set { this["HCZombies"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCInconsistentFolderNames
        {
            get { return ((bool)(this["HCInconsistentFolderNames"])); }
            set { this["HCInconsistentFolderNames"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCSecurityIssues
        {
            get { return ((bool)(this["HCSecurityIssues"])); }
            set { this["HCSecurityIssues"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCPerformanceTips
        {
            get { return ((bool)(this["HCPerformanceTips"])); }
            set { this["HCPerformanceTips"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCGuestStorage
        {
            get { return ((bool)(this["HCGuestStorage"])); }
            set { this["HCGuestStorage"] = value; }
        }

        /// <summary>
        /// The setter stores any int exactly as given, so a value outside 0 to 100 is kept
        /// unchanged. With no stored value the default converts to 10.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int HCGuestStoragePercentage
        {
            get { return ((int)(this["HCGuestStoragePercentage"])); }
            set { this["HCGuestStoragePercentage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCHostStorage
        {
            get { return ((bool)(this["HCHostStorage"])); }
            set { this["HCHostStorage"] = value; }
        }

        /// <summary>
        /// The default here is 15, five more than the guest percentage above. The two values are
        /// independent, and nothing here ties one to the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int HCHostStoragePercentage
        {
            get { return ((int)(this["HCHostStoragePercentage"])); }
            set { this["HCHostStoragePercentage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCVMPerCore
        {
            get { return ((bool)(this["HCVMPerCore"])); }
            set { this["HCVMPerCore"] = value; }
        }

        /// <summary>
        /// This property is typed decimal, unlike the other numbers in this class, so its default
        /// "4" becomes 4m. Unboxing needs the exact stored type, which means reading it as int
        /// elsewhere would fail until the type is changed here as well.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public decimal HCVMPerCoreMaxvalue
        {
            get { return ((decimal)(this["HCVMPerCoreMaxvalue"])); }
            set { this["HCVMPerCoreMaxvalue"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HCVMsOnStorage
        {
            get { return ((bool)(this["HCVMsOnStorage"])); }
            set { this["HCVMsOnStorage"] = value; }
        }

        /// <summary>
        /// An int with default 16; the setter stores any value, including zero or a negative
        /// number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int HCVMsOnStorageMaxvalue
        {
            get { return ((int)(this["HCVMsOnStorageMaxvalue"])); }
            set { this["HCVMsOnStorageMaxvalue"] = value; }
        }

        /// <summary>
        /// The F entries default to False or hold text. With no stored value, every F flag starts
        /// unset.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FSaveFilter
        {
            get { return ((bool)(this["FSaveFilter"])); }
            set { this["FSaveFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FVirtualMachine
        {
            get { return ((bool)(this["FVirtualMachine"])); }
            set { this["FVirtualMachine"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FTemplate
        {
            get { return ((bool)(this["FTemplate"])); }
            set { this["FTemplate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FSRMPlaceholder
        {
            get { return ((bool)(this["FSRMPlaceholder"])); }
            set { this["FSRMPlaceholder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FPoweredOn
        {
            get { return ((bool)(this["FPoweredOn"])); }
            set { this["FPoweredOn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FPoweredOff
        {
            get { return ((bool)(this["FPoweredOff"])); }
            set { this["FPoweredOff"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FSuspended
        {
            get { return ((bool)(this["FSuspended"])); }
            set { this["FSuspended"] = value; }
        }

        /// <summary>
        /// Exactly, StartsWith and Contains are three separate bools. Setting one does not clear
        /// the others, so any combination, including all three at once, can be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FVMNameExactly
        {
            get { return ((bool)(this["FVMNameExactly"])); }
            set { this["FVMNameExactly"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FVMNameStartsWith
        {
            get { return ((bool)(this["FVMNameStartsWith"])); }
            set { this["FVMNameStartsWith"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FVMNameContains
        {
            get { return ((bool)(this["FVMNameContains"])); }
            set { this["FVMNameContains"] = value; }
        }

        /// <summary>
        /// The text that the FVMName flags above apply to. It is stored as given, with no trimming
        /// or validation here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FVMName
        {
            get { return ((string)(this["FVMName"])); }
            set { this["FVMName"] = value; }
        }

        /// <summary>
        /// The same three independent match flags as for FVMName, applying here to FNotes below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FNotesExactly
        {
            get { return ((bool)(this["FNotesExactly"])); }
            set { this["FNotesExactly"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FNotesStartsWith
        {
            get { return ((bool)(this["FNotesStartsWith"])); }
            set { this["FNotesStartsWith"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FNotesContains
        {
            get { return ((bool)(this["FNotesContains"])); }
            set { this["FNotesContains"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FNotes
        {
            get { return ((string)(this["FNotes"])); }
            set { this["FNotes"] = value; }
        }

        /// <summary>
        /// FDataCenter, FCluster and FHost are plain strings with an empty default attribute, each
        /// stored exactly as it is assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FDataCenter
        {
            get { return ((string)(this["FDataCenter"])); }
            set { this["FDataCenter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FCluster
        {
            get { return ((string)(this["FCluster"])); }
            set { this["FCluster"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FHost
        {
            get { return ((string)(this["FHost"])); }
            set { this["FHost"] = value; }
        }

        /// <summary>
        /// vInfoShowFolder and vInfoShowAppName are independent bools, both starting as False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vInfoShowFolder
        {
            get { return ((bool)(this["vInfoShowFolder"])); }
            set { this["vInfoShowFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vInfoShowAppName
        {
            get { return ((bool)(this["vInfoShowAppName"])); }
            set { this["vInfoShowAppName"] = value; }
        }

        /// <summary>
        /// A flag that starts as False. It is separate from AutoRefreshInterval, which keeps its
        /// own value whether or not this flag is set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoRefresh
        {
            get { return ((bool)(this["AutoRefresh"])); }
            set { this["AutoRefresh"] = value; }
        }

        /// <summary>
        /// An int with default 10. The unit is not fixed here, and the setter accepts zero or a
        /// negative number unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int AutoRefreshInterval
        {
            get { return ((int)(this["AutoRefreshInterval"])); }
            set { this["AutoRefreshInterval"] = value; }
        }

        /// <summary>
        /// ExcludeAnnotations and ExcludeTags are separate bools, both starting as False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeAnnotations
        {
            get { return ((bool)(this["ExcludeAnnotations"])); }
            set { this["ExcludeAnnotations"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeTags
        {
            get { return ((bool)(this["ExcludeTags"])); }
            set { this["ExcludeTags"] = value; }
        }

        /// <summary>
        /// GetFriendlyNames and GetFileInfo are two further independent bools, each starting as
        /// False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GetFriendlyNames
        {
            get { return ((bool)(this["GetFriendlyNames"])); }
            set { this["GetFriendlyNames"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GetFileInfo
        {
            // This setter is the last in the class. A new option needs one more property of this
            // same shape, with its attributes and a matching indexer key.
            get { return ((bool)(this["GetFileInfo"])); }
            set { this["GetFileInfo"] = value; }
        }
    }
}
