// Stand-in for System.Management (WMI) under Mono on Linux, where Mono's own throws
// NotImplementedException. Holds only what the program calls: a Win32_UserAccount query whose
// objects carry Name and Disabled, read from the file "accounts" (name;disabled) in the folder
// named by WINHOST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Management
{
    public class ObjectQuery
    {
        internal string ClassName;
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string className)
        {
            ClassName = className;
        }
    }

    public class ManagementBaseObject
    {
        internal Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException in this stub, unlike
            // System.Management, which throws ManagementException.
            get { return Properties[propertyName]; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementObjectSearcher
    {
        private ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            if (query.ClassName != "Win32_UserAccount")
            {
                throw new ManagementException("Invalid class");
            }
            List<ManagementObject> accounts = new List<ManagementObject>();
            string path = Path.Combine(Environment.GetEnvironmentVariable("WINHOST") ?? ".", "accounts");
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                if (line.Length == 0)
                {
                    continue;
                }
                string[] fields = line.Split(';');
                ManagementObject account = new ManagementObject();
                account.Properties["Name"] = fields[0];
                account.Properties["Disabled"] = fields.Length > 1 && bool.Parse(fields[1]);
                accounts.Add(account);
            }
            return new ManagementObjectCollection(accounts);
        }
    }

    public class ManagementObjectCollection
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects.GetEnumerator());
        }

        public class ManagementObjectEnumerator : IDisposable
        {
            private List<ManagementObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public ManagementBaseObject Current
            {
                get { return inner.Current; }
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            /// <summary>
            /// Disposing does nothing in this stub, unlike System.Management, whose enumerator
            /// releases the WMI enumerator beneath it.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
