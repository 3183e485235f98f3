// Stand-in for the obfuscator's attribute assembly that the exception classes name. The obfuscator
// itself is not part of this build, so the attribute only has to exist and carry its flag.
using System;

namespace ZalmeLor
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class ObfuscationAttribute : Attribute
    {
        private readonly bool applyToMembers;

        public ObfuscationAttribute(bool applyToMembers)
        {
            this.applyToMembers = applyToMembers;
        }
    }
}
