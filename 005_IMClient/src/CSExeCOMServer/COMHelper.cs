using System;
using System.IO;
using Microsoft.Win32;

/// <summary>
/// COM result codes and the registration of a class as a local (out-of-process) server.
/// </summary>
internal static class COMHelper
{
    public const int S_OK = 0;
    public const int E_NOINTERFACE = unchecked((int)0x80004002);
    public const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);

    /// <summary>
    /// The program that hosts the class and is started when a client asks for it; it sits beside
    /// the class's assembly.
    /// </summary>
    private const string HostProgram = "Kudu.exe";

    /// <summary>
    /// Replaces the in-process entry regasm writes for the class with a LocalServer32 entry naming
    /// the host program.
    /// </summary>
    public static void RegasmRegisterLocalServer(Type t)
    {
        using (RegistryKey clsid = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), true))
        {
            clsid.DeleteSubKeyTree("InprocServer32", false);
            using (RegistryKey localServer = clsid.CreateSubKey("LocalServer32"))
            {
                string host = Path.Combine(Path.GetDirectoryName(t.Assembly.Location), HostProgram);
                localServer.SetValue("", host, RegistryValueKind.String);
            }
        }
    }

    /// <summary>
    /// Removes the LocalServer32 entry; regasm removes the rest of the class's key.
    /// </summary>
    public static void RegasmUnregisterLocalServer(Type t)
    {
        using (RegistryKey clsid = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), true))
        {
            if (clsid != null)
            {
                clsid.DeleteSubKeyTree("LocalServer32", false);
            }
        }
    }
}
