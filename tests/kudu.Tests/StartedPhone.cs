using System.IO;
using System.Reflection;

namespace kudu.Tests
{
    // The phone as the program has it once signed in: the start-up service initialized and started,
    // once for all the test classes that share it; and Kudu.exe, loaded from its bytes, since its
    // name differs from the bridge's only in case.
    internal static class StartedPhone
    {
        internal static readonly Assembly KuduExe = Assembly.Load(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(StartedPhone).Assembly.Location), "Kudu.exe")));

        internal static PhoneService Phone()
        {
            StartupService service = StartupService.Instance;
            if (service.State != StartupService.StateEnum.Started)
            {
                service.initialize();
                service.start("someone");
            }
            return service.MyPhoneService;
        }
    }
}
