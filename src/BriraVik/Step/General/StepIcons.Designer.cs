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
                    StringDecoder.Decode("ᒶᓊᓌᓛᓘᒶᒭᒗᒼᓝᓎᓙᒗᒰᓎᓗᓎᓛᓊᓕᒗᒼᓝᓎᓙᒲᓌᓘᓗᓜ"), typeof(StepIcons).Assembly);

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
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒬᓘᓖᓖᓎᓗᓝ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSecondIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒮᓡᓎᓌᓞᓝᓎ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadThirdIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒰᓎᓗᓎᓛᓊᓕ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadFourthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒰᓘᓝᓘ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadFifthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒵᓊᓋᓎᓕ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSixthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒼᓎᓗᓍᒴᓎᓢᓜ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadSeventhIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒼᓑᓘᓠᒶᓎᓜᓜᓊᓐᓎ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Icon LoadEighthIcon()
        {
            object obj = GetResourceManager().GetObject(StringDecoder.Decode("ᒼᓝᓘᓙ"), resourceCulture);

            return ((global::System.Drawing.Icon)(obj));
        }
    }
}
