/*
 * Adds only a parameterless constructor to WindowServiceCallRecordingStoppedBase.
 */
namespace kudu.viewModel {
#pragma warning disable SA1649

    public class WindowServiceCallRecordingStoppedWindowModel : WindowServiceCallRecordingStoppedBase {
        public WindowServiceCallRecordingStoppedWindowModel () {
        }
    }
}
