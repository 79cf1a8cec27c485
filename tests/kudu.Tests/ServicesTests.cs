/*
 * Checks service lifetimes and the wiring between services. The first test disposes new instances,
 * then calls each service's finalizer by reflection after suppressing it, so a finalizer that
 * throws fails the test. The second test starts the shared singleton and records the
 * property-change names that the phone and its status service raise.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace kudu.Tests
{
    public class ServicesTests
    {
        // Disposing the phone disposes every service it holds; a service left to the garbage
        // collector is finalized on its own, and a finalizer that throws ends the process.
        [Fact]
        public void EveryServiceDisposesAndFinalizesWithoutThrowing()
        {
            new PhoneService().Dispose();
            new StartupService().Dispose();
            // This phone is not disposed, because its IDisposable fields are collected from it
            // below.
            PhoneService phone = new PhoneService();
            List<object> services = new List<object> { new PhoneService(), new LoggingService(), new FeaturesService(), new ContactTree(), new FlatContacts(), new ContactGroup("g") };
            // Only fields whose current value is IDisposable are kept; a null field fails the type
            // test and is skipped.
            foreach (FieldInfo field in typeof(PhoneService).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (field.GetValue(phone) is IDisposable)
                {
                    services.Add(field.GetValue(phone));
                }
            }
            foreach (object service in services)
            {
                // Suppressed first so the garbage collector does not run the same finalizer a
                // second time after the direct call.
                GC.SuppressFinalize(service);
                // Walks from the runtime type toward object. DeclaredOnly finds a Finalize only
                // where a type declares one, and the break invokes just the most derived. An
                // exception from it reaches the test wrapped in TargetInvocationException.
                for (Type type = service.GetType(); type != typeof(object); type = type.BaseType)
                {
                    MethodInfo finalizer = type.GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (finalizer != null)
                    {
                        finalizer.Invoke(service, null);
                        break;
                    }
                }
            }
        }

        // The phone the start-up service made hears its own audio changes back from the engine,
        // and the status bar's phone status follows the accounts the user enables.
        [Fact]
        public void StartedPhoneReportsAudioAndAccountStatusThroughItsServices()
        {
            StartupService startup = StartupService.Instance;
            startup.initialize();
            startup.start("someone");
            PhoneService phone = startup.MyPhoneService;
            List<string> changed = new List<string>();
            phone.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            phone.MyPhoneStatusService.PropertyChanged += (sender, e) => changed.Add("phone " + e.PropertyName);

            phone.MuteMicCommand.Execute(!phone.IsMicMuted);
            // Sets mute to the value it already has, and 155 sets the volume it already has. The
            // expected list allows one notification for each property, so setting an unchanged
            // value must raise nothing.
            phone.MuteMicCommand.Execute(phone.IsMicMuted);
            phone.SpeakerVolumeCommand.Execute(phone.QuerySpeakerVolume);
            phone.SpeakerVolumeCommand.Execute(phone.QuerySpeakerVolume + 1);
            phone.MyAccountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            // The account just added is taken to be the last one in the list.
            Account account = phone.MyAccountService.Accounts[phone.MyAccountService.Accounts.Count - 1];
            account.EnableCommand.Execute();

            Assert.Equal(new[] { "IsMicMuted", "QuerySpeakerVolume", "phone Status" }, changed);
            Assert.Equal(PhoneStatusService.StatusEnum.AllEnabledAccountsReady, phone.MyPhoneStatusService.Status);
            // Leaves the shared singleton stopped for later tests.
            startup.stop();
        }
    }
}
