/*
 * Checks the executable's string resources against the source code that reads them. It walks up
 * from the test assembly's folder to the source tree, scans each .cs file outside the Strings
 * folder for Strings.<key> references, and requires every key found to have non-empty text. Keys
 * used as format patterns must accept their callers' argument counts, and every other key must
 * contain no {n} placeholder. The supported cultures must all exist, and the language and presence
 * labels must be pairwise distinct so each maps back to one value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace Kudu.App.Tests
{
    // The texts 008 reads through Kudu.Strings.Strings, from the resource Kudu.exe embeds. Kudu.exe
    // is loaded from its file: its name differs from the bridge's kudu.dll only in case.
    public class StringsTests
    {
        static readonly string Here = Path.GetDirectoryName(typeof(StringsTests).Assembly.Location);
        static readonly Type Strings = Assembly.LoadFrom(Path.Combine(Here, "Kudu.exe")).GetType("Kudu.Strings.Strings", true);

        static string Text(string key)
        {
            // If a key has no property of that name, GetProperty returns null and the call throws,
            // so the test fails on that key.
            return (string)Strings.GetProperty(key).GetValue(null);
        }

        // Every Strings.<key> that 008's code names, read from its sources.
        static IEnumerable<string> KeysTheCodeReads()
        {
            string dir = Here;
            // Climbs parent folders until one holds the source folder. If none does,
            // GetDirectoryName eventually returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "008_Kudu")))
                dir = Path.GetDirectoryName(dir);
            string src = Path.Combine(dir, "008_Kudu", "src");
            // The regex also accepts a doubled "Strings.Strings." prefix. The accessor's
            // ResourceManager and Culture members are filtered out, and Distinct drops repeated
            // keys.
            return Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .Where(f => Path.GetDirectoryName(f) != Path.Combine(src, "Strings"))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\bStrings\.(?:Strings\.)?(\w+)").Cast<Match>())
                .Select(m => m.Groups[1].Value)
                .Where(k => k != "ResourceManager" && k != "Culture")
                .Distinct();
        }

        // The keys used as String.Format patterns, with the number of arguments their callers pass.
        static readonly Dictionary<string, int> FormatArguments = new Dictionary<string, int>
        {
            { "account_failure_timeout", 1 }, { "imarchive_delete_msg", 1 }, { "presence_request_info", 2 },
            { "import_contacts_success_label", 2 }, { "export_contacts_success_label", 2 },
            { "fileTransfer_query_overwriteExistingFile", 1 }, { "filetransfer_caption_incoming", 1 },
            { "filetransfer_caption_outgoing", 1 }, { "filetransfer_caption_youCanOnlySendMaxNFiles", 1 },
            { "filetransfer_status_accept", 1 }, { "filetransfer_status_canceled", 1 }, { "filetransfer_status_failed", 1 },
            { "filetransfer_status_failedIncoming", 1 }, { "filetransfer_status_finished", 1 },
            { "filetransfer_status_finishedincoming", 1 }, { "filetransfer_status_receiving", 1 },
            { "filetransfer_status_sending", 1 }, { "filetransfer_status_waiting", 1 },
        };

        [Fact]
        public void EveryStringTheCodeReadsHasAText()
        {
            var keys = KeysTheCodeReads().ToList();
            // Keeps the next assertion from passing with nothing checked, which would happen if
            // the scan matched no keys.
            Assert.True(keys.Count > 200);
            Assert.All(keys, k => Assert.False(string.IsNullOrEmpty(Text(k)), k));
        }

        [Fact]
        public void FormatKeysTakeTheirCallersArgumentsAndNoOtherTextHasPlaceholders()
        {
            // string.Format throws FormatException when a pattern names an index at or beyond the
            // argument count, for example {1} with one argument.
            Assert.All(FormatArguments, f => string.Format(Text(f.Key), new object[f.Value]));
            var placeholder = new Regex(@"\{\d+\}");
            // Every key read by the code but absent from FormatArguments must hold no {n}
            // placeholder.
            Assert.All(KeysTheCodeReads().Where(k => !FormatArguments.ContainsKey(k)), k => Assert.DoesNotMatch(placeholder, Text(k)));
        }

        [Fact]
        public void LanguageAndPresenceLabelsMapBackToOneValueEach()
        {
            // ApplicationPage lists the supported cultures and maps a chosen language name back
            // to its culture; PresenceStatusToStringConverter maps a status label back to its status.
            foreach (string culture in Text("supported_languages").Split(','))
                CultureInfo.GetCultureInfo(culture.Trim());
            // GetCultureInfo has already thrown for any unknown culture name. Comparing the
            // Distinct count of the texts with the array length catches any two keys that share a
            // text.
            string[] languages = { "languages_brPortuguese", "languages_english", "languages_french", "languages_german", "languages_italian", "languages_spanish" };
            string[] presences = { "deviceconfigman_none", "presence_local_available", "presence_local_busy", "presence_local_away", "presence_local_onThePhone", "presence_local_notAvailableForCalls", "presence_local_doNotDisturb", "presence_local_offline" };
            Assert.Equal(languages.Length, languages.Select(Text).Distinct().Count());
            Assert.Equal(presences.Length, presences.Select(Text).Distinct().Count());
        }
    }
}
