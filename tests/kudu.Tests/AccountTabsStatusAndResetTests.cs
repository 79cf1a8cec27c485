/*
 * Checks the SIP account tabs, the phone status and settings rollback against the started phone.
 * Boxes reads a tab's XAML for named elements. It finds, in the tab's code-behind, the indexer
 * chain assigned as each element's DataContext, and in the markup its binding path. It resolves
 * both against a given settings tree, so a test can write values the way the bound controls would.
 * The first test writes through that map and commits; the second records every status notification
 * over account and call changes; the third commits a value, resets one block to defaults and rolls
 * the whole tree back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using static kudu.Tests.StartedPhone;

namespace kudu.Tests
{
    public class AccountTabsStatusAndResetTests
    {
        /// <summary>
        /// What a SIP account tab binds, read from its XAML and code: for each box, the setting
        /// node its constructor hands it and the node's property its binding names.
        /// </summary>
        private static Dictionary<string, Tuple<SettingBlock, PropertyInfo>> Boxes(string tab, SettingBlock settings)
        {
            // Walks up from the test assembly's folder until a parent holds the 008_Kudu
            // directory; if none does, the directory becomes null past the root and Path.Combine
            // throws.
            string dir = Path.GetDirectoryName(typeof(AccountTabsStatusAndResetTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "008_Kudu")))
                dir = Path.GetDirectoryName(dir);
            string file = Path.Combine(dir, "008_Kudu", "src", "Accounts", tab + ".xaml");
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            var boxes = new Dictionary<string, Tuple<SettingBlock, PropertyInfo>>();
            // Only elements with an x:Name are considered, since the code-behind refers to a box
            // by that name.
            foreach (XElement box in XDocument.Load(file).Descendants().Where(e => e.Attribute(x + "Name") != null))
            {
                string name = (string)box.Attribute(x + "Name");
                // Matches an assignment such as Name.DataContext =
                // settings["sipAccount"]["account"]["userName"]; and captures the whole indexer
                // chain, here ["sipAccount"]["account"]["userName"]; the variable on the right is
                // not checked, because the chain is later applied to the settings passed in.
                Match node = Regex.Match(File.ReadAllText(file + ".cs"), @"\b" + name + @"\.DataContext = \w+((?:\[""\w+""\])+);");
                // The binding text is the first value containing Binding and no ElementName, so
                // bindings between controls are left out; attribute values are tried first, then
                // any Binding property element written out as XML.
                string binding = box.Attributes().Select(a => a.Value).Concat(box.Elements().Elements()
                    .Where(e => e.Name.LocalName == "Binding").Select(e => e.ToString())).FirstOrDefault(v => v.Contains("Binding") && !v.Contains("ElementName"));
                // Named elements with no such DataContext line or no binding are skipped, so the
                // counts a test checks cover only boxes bound to a setting node.
                if (!node.Success || binding == null)
                    continue;
                SettingBlock block = settings;
                // Walks the captured keys from the root, so the example chain yields
                // settings["sipAccount"]["account"]["userName"].
                foreach (Match key in Regex.Matches(node.Groups[1].Value, @"""(\w+)"""))
                    block = block[key.Groups[1].Value];
                // Takes the first word after Binding, with or without Path=, so {Binding
                // StringSetting} and {Binding Path=StringSetting} both give StringSetting.
                string path = Regex.Match(binding, @"Binding (?:Path=""?)?(\w+)").Groups[1].Value;
                // GetProperty returns null when the path names no public property of SettingBlock;
                // the first test asserts that no box on the three tabs gives null.
                boxes[name] = Tuple.Create(block, typeof(SettingBlock).GetProperty(path));
            }
            return boxes;
        }

        [Fact]
        public void ASipAccountMadeThroughTheAccountTabsKeepsWhatIsTyped()
        {
            AccountService accounts = Phone().MyAccountService;
            accounts.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            Account account = accounts.Accounts.Last();
            var tabs = new[] { "AccountTab", "VoicemailTab", "TopologyTab" }.Select(tab => Boxes(tab, account.Settings)).ToList();
            // Nine, nine and seven bound boxes are expected on the account, voicemail and topology
            // tabs, and each must resolve to a real property.
            Assert.Equal(new[] { 9, 9, 7 }, tabs.Select(tab => tab.Count));
            Assert.All(tabs.SelectMany(tab => tab.Values), box => Assert.NotNull(box.Item2));
            var boxes = tabs[0];

            // Writes a value into the node's bound property as a two-way binding would;
            // RegWithDomain takes a bool rather than text.
            Action<string, object> type = (name, text) => boxes[name].Item2.SetValue(boxes[name].Item1, text);
            type("AccountName", "Work");
            type("UserName", "alice");
            type("Domain", "example.org");
            type("DisplayName", "Alice");
            type("RegWithDomain", true);
            // The values are read back only after the commit, both through the account's own
            // properties and through the raw nodes, so both views must agree.
            account.Settings.CommitCommand.Execute();

            Assert.Equal("Work", account.AccountName);
            Assert.Equal("alice", account.Settings["sipAccount"]["account"]["userName"].StringSetting);
            Assert.Equal("example.org", account.Settings["sipAccount"]["account"]["domain"].StringSetting);
            Assert.Equal("Alice", account.DisplayName);
            Assert.True(account.Settings["sipAccount"]["account"]["registerWithDomain"].BoolSetting);
        }

        [Fact]
        public void ThePhoneStatusFollowsTheAccountsAndTheCalls()
        {
            // Stopping first lets the status begin at NoSipAccountEnabled, as checked two lines
            // below.
            StartupService.Instance.stop();
            PhoneService phone = Phone();
            Assert.Equal(PhoneStatusService.StatusEnum.NoSipAccountEnabled, phone.MyPhoneStatusService.Status);
            AccountService accounts = phone.MyAccountService;
            var statuses = new List<PhoneStatusService.StatusEnum>();
            // Records Status on every notification whatever its property name, so the expected
            // list must match each notification, repeats included.
            phone.MyPhoneStatusService.PropertyChanged += (sender, e) => statuses.Add(phone.MyPhoneStatusService.Status);

            accounts.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.XMPP);
            accounts.Accounts.Last().EnableCommand.Execute();
            accounts.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            Account sip = accounts.Accounts.Last();
            sip.EnableCommand.Execute();
            Conversation call = null;
            // Captures the conversation the call raises, and is removed at once so later
            // conversations do not replace it.
            NewConversationDelegate added = (conversation, incoming) => call = conversation;
            phone.MyConversationService.NewConversation += added;
            phone.MyConversationService.AudioConversationCommand.Execute("sip:alice@example.com");
            phone.MyConversationService.NewConversation -= added;
            call.HoldCommand.Execute();
            call.EndCommand.Execute();
            accounts.RemoveAccountCommand.Execute(sip);
            // Stopping again leaves the startup service stopped for whatever test runs next.
            StartupService.Instance.stop();

            // Removing the only SIP account is expected to bring back NoSipAccountEnabled as the
            // last entry.
            Assert.Equal(new[] { PhoneStatusService.StatusEnum.NoSipAccountEnabled, PhoneStatusService.StatusEnum.AllEnabledAccountsReady,
                PhoneStatusService.StatusEnum.OnCall, PhoneStatusService.StatusEnum.IdleAfterOnCall, PhoneStatusService.StatusEnum.NoSipAccountEnabled }, statuses.ToArray());
        }

        [Fact]
        public void ResetToDefaultBringsBackTheStartingValueAndCancelTheLastCommit()
        {
            SettingBlock settings = Phone().MyPreferences.Settings;
            SettingBlock ringVolume = settings["preferences"]["devices"]["ringVolume"];
            ringVolume.LongSetting = 5u;
            // Committing makes 5 the last committed ring volume, the value the final rollback
            // returns to.
            settings.CommitCommand.Execute();
            var told = new List<string>();
            // Listening only after the commit records just the changes the rollbacks make.
            ringVolume.PropertyChanged += (sender, e) => told.Add(e.PropertyName);

            // The plugged device is expected in hidDeviceList even after the reset to defaults
            // below.
            Module1.PlugHidDevice("Reset Headset", false);

            // true resets the devices block to its defaults, so the ring volume drops to 0 and
            // raises LongSetting.
            settings["preferences"]["devices"].RollbackCommand.Execute(true);
            Assert.Equal(0u, ringVolume.LongSetting);
            Assert.Contains("LongSetting", told);
            Assert.Contains("Reset Headset", settings["preferences"]["devices"]["hidDeviceList"].StringListSetting);
            Module1.UnplugHidDevice("Reset Headset");
            // false rolls the whole tree back to the last commit, taking the volume from the
            // default 0 back to 5.
            settings.RollbackCommand.Execute(false);
            Assert.Equal(5u, ringVolume.LongSetting);
        }
    }
}
