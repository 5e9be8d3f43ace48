using System;
using System.Collections;
using System.Configuration.Install;

namespace Installer2011
{
    /// <summary>
    /// Does InstallUtil's part: each /key=value (a bare /switch as "true") goes into the Context,
    /// then Installer1 installs, or uninstalls when /u is given.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            InstallContext context = new InstallContext();
            foreach (String arg in args)
            {
                String[] pair = arg.Substring(1).Split(new char[] { '=' }, 2);
                context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : "true";
            }
            Installer1 installer = new Installer1();
            installer.Context = context;
            if (context.Parameters.ContainsKey("u"))
            {
                installer.Uninstall(null);
            }
            else
            {
                installer.Install(new Hashtable());
            }
        }
    }
}
