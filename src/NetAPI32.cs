/*
 * Gathers host information for the form through Windows and .NET calls. Each Net…Enum wrapper
 * makes one call and hands the raw buffer to ReadBuffer, which copies the fixed-size structs into
 * a list and frees the buffer. Name and MAC lookups catch every exception and return a fallback
 * string instead of throwing. Throughput comes from performance counters kept per adapter in a
 * static dictionary, so each reading depends on the previous call for that adapter. Adapters are
 * switched on or off by running netsh on a background thread that the caller never waits on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace jalnotra
{
    /// <summary>
    /// Wraps the Windows network management API (Netapi32) and the other host calls the form
    /// makes: address and name lookups, disks, and network adapters.
    /// </summary>
    public class NetAPI32
    {
        /// <summary>
        /// Passing -1 as prefmaxlen asks the API to allocate whatever the full result needs, so
        /// each Build…List makes a single call and reads only what that call returned.
        /// </summary>
        private const int MAX_PREFERRED_LENGTH = -1;
        /// <summary>
        /// Only this return code makes ReadBuffer read entries; any other code yields an empty
        /// list.
        /// </summary>
        private const int NERR_Success = 0;

        /// <summary>
        /// Mirrors SESSION_INFO_502 field for field. The sequential layout and this field order
        /// must match it, because ReadBuffer steps through the buffer by Marshal.SizeOf of this
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SessionInfo502
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ComputerName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
            public int NumOpens;
            public int SecondsActive;
            public int SecondsIdle;
            public int UserFlags;
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientType;
            [MarshalAs(UnmanagedType.LPWStr)] public string Transport;
        }

        /// <summary>
        /// Mirrors FILE_INFO_3. Its layout, including the padding before the string pointers on
        /// 64-bit, sets the stride ReadBuffer uses.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileInfo3
        {
            public int SessionID;
            public int Permission;
            public int NumLocks;
            [MarshalAs(UnmanagedType.LPWStr)] public string PathName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
        }

        /// <summary>
        /// Mirrors SHARE_INFO_2. ShareType holds a shi2_type value that can be cast to the
        /// ShareType enum below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ShareInfo2
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string NetName;
            public uint ShareType;
            [MarshalAs(UnmanagedType.LPWStr)] public string Remark;
            public int Permissions;
            public int MaxUsers;
            public int CurrentUsers;
            [MarshalAs(UnmanagedType.LPWStr)] public string Path;
            [MarshalAs(UnmanagedType.LPWStr)] public string Password;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LocalGroupInfo1
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string groupName;
            [MarshalAs(UnmanagedType.LPWStr)] public string comment;
        }

        /// <summary>
        /// Mirrors LOCALGROUP_MEMBERS_INFO_1. Only the strings are copied into managed memory; sid
        /// still points into the buffer that ReadBuffer frees, so it must not be dereferenced once
        /// the list is built.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LocalGroupMembersInfo1
        {
            public IntPtr sid;
            public int sidUsage;
            [MarshalAs(UnmanagedType.LPWStr)] public string userName;
        }

        /// <summary>
        /// The shi2_type values: the base type, optionally with STYPE_TEMPORARY (0x40000000) or
        /// STYPE_SPECIAL (0x80000000).
        /// </summary>
        public enum ShareType : uint
        {
            STYPE_DISKTREE = 0,
            STYPE_PRINTQ = 1,
            STYPE_DEVICE = 2,
            STYPE_IPC = 3,
            STYPE_DISKTREE_TEMPORARY = 0x40000000,
            STYPE_PRINTQ_TEMPORARY = 0x40000001,
            STYPE_DEVICE_TEMPORARY = 0x40000002,
            STYPE_IPC_TEMPORARY = 0x40000003,
            STYPE_REMOTE_ADMIN = 0x80000003,
            /// <summary>
            /// A ShareType cast from a value with no member here, such as 0x80000000, prints as its
            /// number.
            /// </summary>
            STYPE_DFS = 0x08000000
        }

        /// <summary>
        /// The Net… functions take wide strings, hence CharSet.Unicode. A null servername means the
        /// local machine.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetSessionEnum(string servername, string UncClientName, string username, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, ref int resume_handle);

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetFileEnum(string servername, string basepath, string username, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, IntPtr resume_handle);

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetShareEnum(string servername, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, ref int resume_handle);

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetLocalGroupEnum(string servername, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, IntPtr resumehandle);

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetLocalGroupGetMembers(string servername, string localgroupname, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, IntPtr resumehandle);

        /// <summary>
        /// Returns a Net status code rather than throwing; 0 (NERR_Success) means the session was
        /// removed.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        public static extern int NetSessionDel(string servername, string UncClientName, string username);

        /// <summary>
        /// Buffers that the Net…Enum calls allocate must be released with this call.
        /// </summary>
        [DllImport("Netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// DestIP is an IPv4 address packed in network byte order. PhyAddrLen is in/out: the buffer
        /// size going in, and the bytes written coming out.
        /// </summary>
        [DllImport("iphlpapi.dll")]
        private static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        /// <summary>
        /// Copies the buffer of structs a Net…Enum call returned into a list and frees it.
        /// </summary>
        private static List<T> ReadBuffer<T>(int result, IntPtr buffer, int entriesRead)
        {
            List<T> list = new List<T>();
            if (result == NERR_Success)
            {
                // Entries lie back to back, so entry i starts at buffer + i × size. For example,
                // on 64-bit SessionInfo502 is two pointers, four ints and two pointers, or 48
                // bytes, so entry 2 starts 96 bytes in.
                int size = Marshal.SizeOf(typeof(T));
                for (int i = 0; i < entriesRead; i++)
                {
                    // ToInt64 keeps the address arithmetic valid on 64-bit. PtrToStructure copies
                    // each LPWStr into a managed string, which is why the strings outlive the
                    // buffer.
                    list.Add((T)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(T)));
                }
            }
            // Runs whatever the result was, so a buffer returned alongside a non-success code is
            // still released.
            if (buffer != IntPtr.Zero)
            {
                NetApiBufferFree(buffer);
            }
            return list;
        }

        public static List<SessionInfo502> BuildNetSessionEnumList(string server)
        {
            IntPtr buffer;
            int read, total, resume = 0;
            // A resume handle of 0 starts at the first session. The level passed here and the
            // struct type given to ReadBuffer must agree, or every entry is misread.
            int result = NetSessionEnum(server, null, null, 502, out buffer, MAX_PREFERRED_LENGTH, out read, out total, ref resume);
            return ReadBuffer<SessionInfo502>(result, buffer, read);
        }

        public static List<FileInfo3> BuildNetFileEnumList(string server)
        {
            IntPtr buffer;
            int read, total;
            // IntPtr.Zero passes no resume handle, so only this call's entries are read.
            int result = NetFileEnum(server, null, null, 3, out buffer, MAX_PREFERRED_LENGTH, out read, out total, IntPtr.Zero);
            return ReadBuffer<FileInfo3>(result, buffer, read);
        }

        public static List<ShareInfo2> BuildNetShareEnumList(string server)
        {
            IntPtr buffer;
            int read, total, resume = 0;
            int result = NetShareEnum(server, 2, out buffer, MAX_PREFERRED_LENGTH, out read, out total, ref resume);
            return ReadBuffer<ShareInfo2>(result, buffer, read);
        }

        public static List<LocalGroupInfo1> BuildNetLocalGroupEnumList()
        {
            IntPtr buffer;
            int read, total;
            int result = NetLocalGroupEnum(null, 1, out buffer, MAX_PREFERRED_LENGTH, out read, out total, IntPtr.Zero);
            return ReadBuffer<LocalGroupInfo1>(result, buffer, read);
        }

        public static List<LocalGroupMembersInfo1> BuildNetLocalGroupGetMembersList(string group)
        {
            IntPtr buffer;
            int read, total;
            // Lists the members of the named group on the local machine, at level 1 to match
            // LocalGroupMembersInfo1.
            int result = NetLocalGroupGetMembers(null, group, 1, out buffer, MAX_PREFERRED_LENGTH, out read, out total, IntPtr.Zero);
            return ReadBuffer<LocalGroupMembersInfo1>(result, buffer, read);
        }

        /// <summary>
        /// The first IPv4 address of the host; the input unchanged when it has none.
        /// </summary>
        public static string GetIPv4Address(string nameOrAddress)
        {
            try
            {
                // Takes the first IPv4 address in resolver order; a literal IPv4 string resolves
                // to itself.
                foreach (IPAddress address in Dns.GetHostAddresses(nameOrAddress))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.ToString();
                    }
                }
            }
            catch (Exception) { }
            // Reached both on a lookup failure and when only IPv6 addresses came back, so callers
            // may get a host name back unchanged.
            return nameOrAddress;
        }

        public static string GetHostName(string ip)
        {
            try
            {
                // A reverse lookup when given an address. Any failure becomes the same "[Unknown]"
                // marker that GetMacAddress uses.
                return Dns.GetHostEntry(ip).HostName;
            }
            catch (Exception)
            {
                return "[Unknown]";
            }
        }

        public static string GetMacAddress(string ip)
        {
            try
            {
                // Six bytes fit an Ethernet MAC. length tells SendARP the buffer size and receives
                // the size it actually wrote.
                byte[] mac = new byte[6];
                int length = mac.Length;
                if (SendARP(BitConverter.ToInt32(IPAddress.Parse(ip).GetAddressBytes(), 0), 0, mac, ref length) == 0)
                {
                    // Formats only the bytes returned, as hyphenated hex such as
                    // 00-1A-2B-3C-4D-5E.
                    return BitConverter.ToString(mac, 0, length);
                }
            }
            catch (Exception) { }
            return "[Unknown]";
        }

        /// <summary>
        /// The adapters that the "Network Interface" performance counters measure.
        /// </summary>
        public static List<string> GetNetworkAdapterNames()
        {
            // These instance names are the ones GetNetworkUsage accepts, sorted with the default
            // string comparer.
            return new PerformanceCounterCategory("Network Interface").GetInstanceNames().OrderBy(n => n).ToList();
        }

        /// <summary>
        /// Keeps one counter pair per adapter for the life of the process, so each NextValue is
        /// measured against the previous sample. Entries are never removed, and the Dictionary has
        /// no locking.
        /// </summary>
        private static Dictionary<string, PerformanceCounter[]> _NetworkCounters = new Dictionary<string, PerformanceCounter[]>();

        /// <summary>
        /// KB/s sent and received through the adapter since the last call for it; zeros when no
        /// adapter is given.
        /// </summary>
        public static List<double> GetNetworkUsage(string adapter)
        {
            if (string.IsNullOrEmpty(adapter))
            {
                // Keeps the same two-element shape as a real reading: index 0 is sent, index 1 is
                // received.
                return new List<double> { 0, 0 };
            }
            PerformanceCounter[] counters;
            if (!_NetworkCounters.TryGetValue(adapter, out counters))
            {
                counters = new PerformanceCounter[]
                {
                    new PerformanceCounter("Network Interface", "Bytes Sent/sec", adapter),
                    new PerformanceCounter("Network Interface", "Bytes Received/sec", adapter)
                };
                _NetworkCounters[adapter] = counters;
            }
            // Divides bytes per second by 1024 and rounds to one decimal; for example, 153600 B/s
            // gives 150.0. A rate counter's first NextValue is 0, so a newly added adapter reads 0
            // until its next call.
            return counters.Select(c => Math.Round(c.NextValue() / 1024.0, 1)).ToList();
        }

        /// <summary>
        /// The ready fixed drives, each as its root followed by its file system.
        /// </summary>
        public static List<string> GetAllDiskNames()
        {
            // Skipping drives that aren't ready matters because DriveFormat throws for them. Each
            // entry reads like "C:\ (NTFS)".
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(d => d.Name + " (" + d.DriveFormat + ")").ToList();
        }

        public static decimal GetDiskUsage(string root)
        {
            DriveInfo drive = new DriveInfo(root);
            // Used bytes as a percentage of total, rounded to two places; for example, 500 GB
            // total with 125 GB free gives 75.00. The decimal cast keeps the fraction that long
            // division would drop.
            return Math.Round((decimal)(drive.TotalSize - drive.TotalFreeSpace) * 100 / drive.TotalSize, 2);
        }

        public static List<string> GetAllNetworkInterfaceNames()
        {
            // Name is the connection name, the form that netsh's interface commands take.
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(n => n.Name).ToList();
        }

        public static void ThreadEnableNetworkInterface(string interfaceName)
        {
            // The name is quoted so that names containing spaces reach netsh as one argument.
            ThreadNetsh("interface set interface \"" + interfaceName + "\" enable");
        }

        public static void ThreadDisableNetworkInterface(string interfaceName)
        {
            ThreadNetsh("interface set interface \"" + interfaceName + "\" disable");
        }

        private static void ThreadNetsh(string arguments)
        {
            // Returns at once. The background thread waits for netsh only so the process handle
            // gets disposed, and it does not keep the application alive at exit.
            new Thread(() =>
            {
                // UseShellExecute false together with CreateNoWindow stops a console window from
                // appearing.
                using (Process netsh = Process.Start(new ProcessStartInfo("netsh", arguments) { CreateNoWindow = true, UseShellExecute = false }))
                {
                    netsh.WaitForExit();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
