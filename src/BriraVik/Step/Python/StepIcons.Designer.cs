namespace BriraVik.Step.Python
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class StepIcons
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal StepIcons( )
        {
        }

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒶᒭᒗᒼᓝᓎᓙᒗᒹᓢᓝᓑᓘᓗᒗᒼᓝᓎᓙᒲᓌᓘᓗᓜ"), typeof(StepIcons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
        }

        internal static void SetCulture(System.Globalization.CultureInfo value)
        {
            resourceCulture = value;
        }

        internal static System.Drawing.Icon DefaultIcon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗ"), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon PythonIcon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗ"), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
