// Stand-in for System.DirectoryServices (ADSI) under Mono on Linux, where Mono's own knows only
// LDAP. Holds only what the program calls: the local machine's accounts through "WinNT://",
// Children.Find, InvokeSet("AccountDisabled", …) and CommitChanges, over the file "accounts"
// (name;disabled) in the folder named by WINHOST.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.DirectoryServices
{
    public class DirectoryEntry
    {
        private string name;
        private bool? disabled;

        public DirectoryEntry(string path)
        {
            if (!path.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException(path);
            }
        }

        internal DirectoryEntry(string path, string name) : this(path)
        {
            this.name = name;
        }

        internal static string AccountsPath
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("WINHOST") ?? ".", "accounts"); }
        }

        public DirectoryEntries Children
        {
            get { return new DirectoryEntries(); }
        }

        public void InvokeSet(string propertyName, params object[] args)
        {
            if (propertyName != "AccountDisabled" || name == null)
            {
                throw new NotSupportedException(propertyName);
            }
            disabled = (bool)args[0];
        }

        public void CommitChanges()
        {
            if (disabled == null)
            {
                return;
            }
            string[] lines = File.ReadAllLines(AccountsPath).Select(line =>
                string.Equals(line.Split(';')[0], name, StringComparison.OrdinalIgnoreCase) ? line.Split(';')[0] + ";" + disabled : line).ToArray();
            File.WriteAllLines(AccountsPath, lines);
        }
    }

    public class DirectoryEntries
    {
        /// <summary>The account of that name; throws when there is none, as Windows does.</summary>
        public DirectoryEntry Find(string name)
        {
            string path = DirectoryEntry.AccountsPath;
            if (File.Exists(path) && File.ReadAllLines(path).Any(line => string.Equals(line.Split(';')[0], name, StringComparison.OrdinalIgnoreCase)))
            {
                return new DirectoryEntry("WinNT://localhost", name);
            }
            throw new IOException("The user name could not be found.");
        }
    }
}
