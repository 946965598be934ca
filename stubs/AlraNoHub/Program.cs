// Stand-in for AlraNoHub.exe, the program a link of the scheme WindowsDeepLinking registers opens: it leaves the link
// where the running lobby reads it when it gets the focus (HKCU\SOFTWARE\Classes\<scheme>, value "uri").
using System;
using Microsoft.Win32;

namespace AlraNoHub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (1 != args.Length || !Uri.TryCreate(args[0], UriKind.Absolute, out Uri link))
            {
                Console.Error.WriteLine("usage: AlraNoHub SCHEME://...?type=TYPE&value=VALUE");
                return 2;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Classes\\" + link.Scheme))
            {
                key.SetValue("uri", args[0]);
            }
            return 0;
        }
    }
}
