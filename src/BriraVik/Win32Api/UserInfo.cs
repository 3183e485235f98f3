using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;

/// <summary>
/// Level-1 user record passed to NetApi.AddUser.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct UserInfo
{
    // Fields
    public string Name;
    public string Password;
    public int PasswordAge;
    public int Privilege;
    public string HomeDirectory;
    public string Comment;
    public int Flags;
    public string ScriptPath;
}
