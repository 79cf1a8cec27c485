// Stands in for the native half of the bridge: names under which some bridge files reach native
// types that are defined once under another name (the 40-byte value shells in 001_kudu/src, the
// std shared pointers and strings of the native runtime, the native interop namespace).
global using NativeBuffer3 = NativeBuffer2;
global using NativeQueue3 = NativeQueue;
global using CallHistoryItemSharedPtr = std.CallHistoryItemSharedPtr;
global using NativeOutlookProviderObject = std.NativeOutlookProviderObject;
global using NativeSettingsObject = std.NativeSettingsObject;
global using NativeString = std.NativeString;
global using NativeToastObject = std.NativeToastObject;
global using NativeVideoServiceObject = std.NativeVideoServiceObject;
global using SharedObject = std.SharedObject;
global using eyo = std.eyo;
global using cpcjam = NativeInterop;
