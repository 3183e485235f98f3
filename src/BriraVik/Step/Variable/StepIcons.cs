/*
 * Gives the step classes their icons from the assembly's embedded resources. ResourceManager
 * builds one manager on first access and keeps it. Each icon property asks that manager for an
 * object by a decoded resource name, using Culture, and casts the result to Icon. Culture is
 * shared by every lookup and starts null.
 */
namespace BriraVik.Step.Variable {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StepIcons {
        
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Left null unless set; GetObject with a null culture uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StepIcons() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access and reused afterwards; the decoded base name is resolved
                // against this class's own assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒶᒭᒗᒼᓝᓎᓙᒗᒿᓊᓛᓒᓊᓋᓕᓎᒗᒼᓝᓎᓙᒲᓌᓘᓗᓜ"), typeof(StepIcons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting it affects only later lookups; icons already stored by the step classes' static
        /// constructors keep the earlier result.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Icon MainIcon {
            get {
                // Each get repeats the lookup; the step classes keep the result in static fields
                // instead of reading this on every Icon get. A name missing from the found
                // resource set gives null, and casting null keeps it null. An object of another
                // type makes the cast throw InvalidCastException.
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon ResultIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒵᓘᓊᓍ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon PatternIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒶᓞᓕᓝᓒᒬᓑᓘᓒᓌᓎᒭᓕᓐ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon ValueIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒷᓞᓖᓋᓎᓛ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon TextIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒼᓊᓟᓎ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon FlagIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒾᓜᓎᓛᒲᓗᓙᓞᓝ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon KeyValueIcon {
            get {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎ"), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }

}
