/*
 * Holds the program's user-scoped preferences in an ApplicationSettingsBase store. Each property
 * reads or writes the base indexer under a key equal to its own name, then casts the stored object
 * to the declared type. One shared instance is reached through Default. globals copies every value
 * into static fields at startup and writes them back before calling Save. Where a
 * DefaultSettingValueAttribute gives a string, that text, converted to the property type, is the
 * value until the user saves another.
 */
namespace WindowsFormsApplication1.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// ApplicationSettingsBase.Synchronized returns a wrapper whose property access is locked,
        /// so this single instance can be shared across threads; the static initializer builds it
        /// once, the first time the class is used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every caller, including the globals initializers and saveSettings, goes through this
        /// same instance, so a value set here is what Save persists.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("picnic")]
        public string occasion
        {
            get
            {
                // The key string must match the property name; if the two diverge, the indexer
                // finds no such setting and throws.
                return ((string)(this["occasion"]));
            }
            set
            {
                this["occasion"] = value;
            }
        }

        /// <summary>
        /// If this is left empty, globals uses the user's Personal folder as the source directory.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string src_dir
        {
            get
            {
                return ((string)(this["src_dir"]));
            }
            set
            {
                this["src_dir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string baby_name
        {
            get
            {
                return ((string)(this["baby_name"]));
            }
            set
            {
                this["baby_name"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%date_%name_%age_%occasion_%orignum")]
        public string format
        {
            get
            {
                return ((string)(this["format"]));
            }
            set
            {
                this["format"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool move_files
        {
            get
            {
                // The stored value is boxed, so this cast unboxes it; the default text "True" has
                // already been converted to a bool by the settings system.
                return ((bool)(this["move_files"]));
            }
            set
            {
                this["move_files"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool dest_is_foundin
        {
            get
            {
                return ((bool)(this["dest_is_foundin"]));
            }
            set
            {
                this["dest_is_foundin"] = value;
            }
        }

        /// <summary>
        /// If this is left empty, globals uses the source directory as the destination.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string dest_dir
        {
            get
            {
                return ((string)(this["dest_dir"]));
            }
            set
            {
                this["dest_dir"] = value;
            }
        }

        /// <summary>
        /// No default value is declared here, so globals compares the stored date against its own
        /// floor date and uses the floor when the stored one is not later.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime baby_birthday
        {
            get
            {
                return ((System.DateTime)(this["baby_birthday"]));
            }
            set
            {
                this["baby_birthday"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_extra
        {
            get
            {
                return ((string)(this["format_extra"]));
            }
            set
            {
                this["format_extra"] = value;
            }
        }
    }
}
