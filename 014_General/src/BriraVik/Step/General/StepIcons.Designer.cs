namespace BriraVik.Step.General
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StepIcons
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal StepIcons()
        {
        }

        internal static global::System.Resources.ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp =
                    new global::System.Resources.ResourceManager(
                    StringDecoder.DecodeString("ᒶᓊᓌᓛᓘᒶᒭᒗᒼᓝᓎᓙᒗᒰᓎᓗᓎᓛᓊᓕᒗᒼᓝᓎᓙᒲᓌᓘᓗᓜ"), typeof(StepIcons).Assembly);

                resourceMan = temp;
            }

            return resourceMan;
        }

        internal static global::System.Globalization.CultureInfo GetCulture()
        {
            return resourceCulture;
        }

        internal static void SetCulture(global::System.Globalization.CultureInfo value)
        {
            resourceCulture = value;
        }

        internal static global::System.Drawing.Icon LoadFirstIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒬᓘᓖᓖᓎᓗᓝ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSecondIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒮᓡᓎᓌᓞᓝᓎ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadThirdIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒰᓎᓗᓎᓛᓊᓕ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadFourthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒰᓘᓝᓘ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadFifthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒵᓊᓋᓎᓕ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSixthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒼᓎᓗᓍᒴᓎᓢᓜ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSeventhIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒼᓑᓘᓠᒶᓎᓜᓜᓊᓐᓎ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadEighthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.DecodeString("ᒼᓝᓘᓙ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }
    }
}
