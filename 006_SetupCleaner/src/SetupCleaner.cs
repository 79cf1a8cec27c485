/*
 * Removes what an installer left behind, driven by a text file whose path comes from the command
 * line. Main reads that file into a list of lines, takes sixteen settings from fixed positions,
 * then deletes desktop and Start menu shortcuts, file-class keys, an autostart value and several
 * machine and user registry keys. Almost every step sits in its own try with an empty catch, so a
 * missing or locked item is skipped and the next step still runs. GetCurrentMachineUser supplies
 * the interactively logged-on account name so shortcut paths can be moved from the running
 * account's profile to that user's.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Collections.Generic;

namespace SetupCleaner
{
    class SetupCleaner
    {
        static void Main(string[] args)
        {
            // Holds every line of the settings file in order; the position of a line decides its
            // meaning.
            List<string> list = new List<string>();
            string fileName = string.Empty;

            // The arguments are joined with single spaces so that a file path split on its spaces
            // comes back whole.
            foreach (string str in args)
                fileName += str + " ";
            // An empty array passed to TrimEnd trims trailing whitespace, which here removes the
            // extra space left by the loop.
            fileName = fileName.TrimEnd(new char[0]);

            using (StreamReader streamReader = new StreamReader(fileName))
            {
                string str;
                // Each line is also echoed to the console as it is read.
                while ((str = streamReader.ReadLine()) != null)
                {
                    list.Add(str);
                    Console.WriteLine(str);
                }
            }

            // The file needs at least sixteen lines; with fewer, one of these lookups throws
            // outside any catch and no cleanup happens.
            string PhoneNumber = list[0];
            string DefaultService = list[1];
            string ProtocolHandlerName = list[2];
            string xmpp_shortcut = list[3];
            string cynoren_shortcut = list[4];
            string sip_shortcut = list[5];
            string h323_shortcut = list[6];
            string any_sip_shortcut = list[7];
            string app_GUID = list[8];
            string app_name_for_uninstall = list[9];
            string app_name = list[10];
            string app_icon_path = list[11];
            string app_path = list[12];
            string autostarted = list[13];
            string autorenewed = list[14];
            string brand = list[15];

            // The all-users desktop is tried first; only when that shortcut is missing or its delete
            // throws does the per-user desktop get tried.
            try
            {
                string commonDesktopLink = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), ProtocolHandlerName + ".lnk");
                if (!System.IO.File.Exists(commonDesktopLink))
                    throw new FileNotFoundException(commonDesktopLink);
                System.IO.File.Delete(commonDesktopLink);
            }
            catch
            {
                try
                {
                    string userName = Path.GetFileNameWithoutExtension(System.Security.Principal.WindowsIdentity.GetCurrent().Name);
                    // Replacing that name in the desktop path points it at the logged-on user's
                    // profile, for example C:\Users\admin\Desktop becoming C:\Users\alice\Desktop.
                    System.IO.File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), ProtocolHandlerName + ".lnk").Replace(userName, GetCurrentMachineUser()));
                }
                catch { }
            }

            try
            {
                // File.Delete does nothing for a missing file but throws for a missing folder, so
                // the per-user fallback below runs only on an exception.
                System.IO.File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), "Programs", brand + " " + ProtocolHandlerName, ProtocolHandlerName + ".lnk"));
            }
            catch
            {
                try
                {
                    string user_name = Path.GetFileNameWithoutExtension(System.Security.Principal.WindowsIdentity.GetCurrent().Name);
                    System.IO.File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), "Programs", brand + " " + ProtocolHandlerName, ProtocolHandlerName + ".lnk").Replace(user_name, GetCurrentMachineUser()));
                }
                catch
                { }
            }

            RegistryKey classes_root = Registry.ClassesRoot;
            // The subkey names are read once, and every check below is made against this single
            // snapshot.
            string[] subKeyNames = classes_root.GetSubKeyNames();
            // Each key name is brand, handler name and setting joined by dots, such as
            // "Acme.Phone.xmpp"; a setting of "0" means it is skipped. These deletes are outside
            // any try, so an exception here ends the run.
            if (xmpp_shortcut != "0" && subKeyNames.Contains(brand + "." + ProtocolHandlerName + "." + xmpp_shortcut))
            {
                classes_root.DeleteSubKeyTree(brand + "." + ProtocolHandlerName + "." + xmpp_shortcut);
            }

            if (cynoren_shortcut != "0" && subKeyNames.Contains(brand + "." + ProtocolHandlerName + "." + cynoren_shortcut))
            {
                classes_root.DeleteSubKeyTree(brand + "." + ProtocolHandlerName + "." + cynoren_shortcut);
            }

            if (sip_shortcut != "0" && subKeyNames.Contains(brand + "." + ProtocolHandlerName + "." + sip_shortcut))
            {
                classes_root.DeleteSubKeyTree(brand + "." + ProtocolHandlerName + "." + sip_shortcut);
            }

            if (h323_shortcut != "0" && subKeyNames.Contains(brand + "." + ProtocolHandlerName + "." + h323_shortcut))
            {
                classes_root.DeleteSubKeyTree(brand + "." + ProtocolHandlerName + "." + h323_shortcut);
            }

            if (any_sip_shortcut != "0" && subKeyNames.Contains(brand + "." + ProtocolHandlerName + "." + any_sip_shortcut))
            {
                classes_root.DeleteSubKeyTree(brand + "." + ProtocolHandlerName + "." + any_sip_shortcut);
            }

            try
            {
                // DeleteSubKey throws when the key is missing or still has subkeys, and either
                // error is swallowed.
                classes_root.DeleteSubKey(@"SOFTWARE\MeltaFen\Cynoren 4");
            }
            catch { }
            classes_root.Close();

            try
            {
                // OpenSubKey returns null if the Run key is absent, and the resulting exception is
                // caught below.
                RegistryKey registry = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (registry.GetValueNames().Contains(ProtocolHandlerName))
                {
                    registry.DeleteValue(ProtocolHandlerName);
                }
                registry.Close();
            }
            catch { }

            RegistryKey local_machine = Registry.LocalMachine;

            try
            {
                local_machine.DeleteSubKey(@"SOFTWARE\" + brand + @"\DesktopApi");
            }
            catch { }

            try
            {
                local_machine.DeleteSubKeyTree(@"SOFTWARE\" + brand + @"\" + DefaultService);
            }
            catch { }

            try
            {
                // The key is first opened read-only to check for the value, then reopened writable
                // only when a delete is needed.
                if (local_machine.OpenSubKey(@"SOFTWARE\RegisteredApplications").GetValueNames().Contains(DefaultService))
                {
                    local_machine.OpenSubKey(@"SOFTWARE\RegisteredApplications", true).DeleteValue(DefaultService);
                }
            }
            catch { }

            try
            {
                local_machine.DeleteSubKey(@"SOFTWARE\MeltaFen\Cynoren 4\Jabra1");
            }
            catch { }

            try
            {
                local_machine.DeleteSubKey(@"SOFTWARE\MeltaFen\Cynoren 4\Jabra2");
            }
            catch { }

            try
            {
                local_machine.DeleteSubKey(@"SOFTWARE\IM Providers\" + ProtocolHandlerName);
            }
            catch { }

            local_machine.Close();

            try
            {
                // The explicit 64-bit view reaches the key that a 32-bit process would otherwise
                // see redirected, so the earlier delete and this one can remove different keys.
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).DeleteSubKey(@"SOFTWARE\IM Providers\" + ProtocolHandlerName);
            }
            catch { }

            try
            {
                Registry.CurrentUser.DeleteSubKey(@"SOFTWARE\IM Providers\" + ProtocolHandlerName);
            }
            catch { }
        }

        private static String GetCurrentMachineUser()
        {
            ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem");

            ManagementObjectCollection objColl = objSearcher.Get();

            string user = (string)objColl.Cast<ManagementBaseObject>().First()["UserName"];

            // Strips the domain part so the result can be compared with the name taken from the
            // current identity.
            return Path.GetFileNameWithoutExtension(user);
        }
    }
}
