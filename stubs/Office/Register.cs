// Stand-in for Microsoft Office: the register step. Office's setup writes Word's App Paths entry;
// this writes the same entry (in the current user's registry, which Mono keeps per user) naming
// this stand-in's own assembly, whose file version is 14, as Word 2010's Winword.exe is.
using System;
using System.Reflection;
using Microsoft.Win32;

namespace Microsoft.Office.Core
{
    static class Register
    {
        static void Main()
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Winword.exe"))
            {
                objKey.SetValue("", Assembly.GetExecutingAssembly().Location);
            }
            Console.WriteLine("Registered " + Assembly.GetExecutingAssembly().Location + " as Winword.exe");
        }
    }
}
