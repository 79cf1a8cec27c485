/*
 * Builds a fake registry in Mono's file-backed layout plus a set of shortcut files, runs
 * SetupCleaner.exe on a settings file, and checks which keys, values and shortcuts remain. Each
 * registry key is a folder whose string values sit in a values.xml file; Key creates these under
 * the ClassesRoot, LocalMachine and CurrentUser roots. The child process gets the temporary roots
 * through its environment and a temporary working folder. The test passes only if the process
 * exits with 0, the expected items are gone, and the listed neighbours are still there.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SetupCleaner.Tests
{
    // Runs SetupCleaner.exe as the uninstaller does, against Mono's file-backed registry in a
    // temporary folder (MONO_REGISTRY_PATH for the machine hives, HOME for the current user).
    public class SetupCleanerTests
    {
        /// <summary>
        /// Written to the settings file one value per line; the keys and shortcuts the test expects
        /// to be removed are named from these values.
        /// </summary>
        static readonly string[] Settings =
        {
            "5551234", "phonesvc", "phone", "xmpp", "0", "sip", "h323", "0",
            "{0000}", "Phone uninstall", "Phone", "icon.ico", "phone.exe", "1", "1", "acme",
        };

        /// <summary>
        /// Creates the lower-cased folder for a key path under a hive root. When value names are
        /// given, it also writes a values.xml holding one string value "x" per name, and it returns
        /// the key's folder. Names go into the XML unescaped, so they must not contain quotes or
        /// angle brackets.
        /// </summary>
        static string Key(string root, string path, params string[] values)
        {
            string dir = Path.Combine(root, path.ToLowerInvariant());
            Directory.CreateDirectory(dir);
            if (values.Length > 0)
            {
                string xml = "<values>";
                foreach (string v in values)
                    xml += "<value name=\"" + v + "\" type=\"string\">x</value>";
                File.WriteAllText(Path.Combine(dir, "values.xml"), xml + "</values>");
            }
            return dir;
        }

        [Fact]
        public void RemovesWhatTheSettingsNameAndLeavesTheRest()
        {
            string root = Path.Combine(Path.GetTempPath(), "setupcleaner-" + Guid.NewGuid().ToString("N"));
            string machine = Path.Combine(root, "machine");
            string user = Path.Combine(root, "home", ".mono", "registry", "CurrentUser");
            string cwd = Directory.CreateDirectory(Path.Combine(root, "cwd")).FullName;
            string cr = Path.Combine(machine, "ClassesRoot");
            string lm = Path.Combine(machine, "LocalMachine");

            string xmpp = Key(cr, "acme.phone.xmpp/shell/open");
            string sip = Key(cr, "acme.phone.sip");
            string h323 = Key(cr, "acme.phone.h323");
            // The key named with "0" is expected to remain.
            string skipped = Key(cr, "acme.phone.0");
            string other = Key(cr, "acme.phone.other");
            // The run key holds two values, so the test can check that one value is removed from a
            // key that itself stays.
            string run = Key(user, @"software/microsoft/windows/currentversion/run", "phone", "other");
            string userProvider = Key(user, "software/im providers/phone");
            string service = Key(lm, "software/acme/phonesvc/sub");
            string desktopApi = Key(lm, "software/acme/desktopapi");
            string registered = Key(lm, "software/registeredapplications", "phonesvc", "other");
            string provider = Key(lm, "software/im providers/phone");
            string otherProvider = Key(lm, "software/im providers/other");

            // Mono has no common desktop or start menu folder, so both resolve against the working folder.
            File.WriteAllText(Path.Combine(cwd, "phone.lnk"), "");
            string startMenu = Directory.CreateDirectory(Path.Combine(cwd, "Programs", "acme phone")).FullName;
            File.WriteAllText(Path.Combine(startMenu, "phone.lnk"), "");
            File.WriteAllText(Path.Combine(cwd, "other.lnk"), "");

            string settings = Path.Combine(root, "settings.txt");
            File.WriteAllLines(settings, Settings);

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupCleaner.exe");
            // Under Mono the exe is launched through the mono command with its path quoted;
            // elsewhere it runs directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + settings)
            {
                UseShellExecute = false,
                WorkingDirectory = cwd,
                RedirectStandardOutput = true,
            };
            // The machine hives and the home folder are redirected to the temporary root for the
            // child process only.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = machine;
            start.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            using (Process p = Process.Start(start))
            {
                // Standard output is drained before waiting, so a full output pipe cannot block
                // the child.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }

            // Two levels up from the shell/open folder is the protocol key itself, which must be
            // gone along with its subkeys.
            Assert.False(Directory.Exists(Path.GetDirectoryName(Path.GetDirectoryName(xmpp))));
            Assert.False(Directory.Exists(sip));
            Assert.False(Directory.Exists(h323));
            Assert.True(Directory.Exists(skipped));
            Assert.True(Directory.Exists(other));
            Assert.False(Directory.Exists(userProvider));
            // The service's parent key is expected to be gone, not just its subkey.
            Assert.False(Directory.Exists(Path.GetDirectoryName(service)));
            Assert.False(Directory.Exists(desktopApi));
            Assert.False(Directory.Exists(provider));
            Assert.True(Directory.Exists(otherProvider));
            string runValues = File.ReadAllText(Path.Combine(run, "values.xml"));
            Assert.DoesNotContain("\"phone\"", runValues);
            Assert.Contains("\"other\"", runValues);
            string registeredValues = File.ReadAllText(Path.Combine(registered, "values.xml"));
            Assert.DoesNotContain("\"phonesvc\"", registeredValues);
            Assert.Contains("\"other\"", registeredValues);
            // The shortcuts in the working folder and in the start menu folder go, while other.lnk
            // stays.
            Assert.False(File.Exists(Path.Combine(cwd, "phone.lnk")));
            Assert.False(File.Exists(Path.Combine(startMenu, "phone.lnk")));
            Assert.True(File.Exists(Path.Combine(cwd, "other.lnk")));
            Directory.Delete(root, true);
        }
    }
}
