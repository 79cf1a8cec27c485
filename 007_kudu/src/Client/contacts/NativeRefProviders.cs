/*
 * Declares two string-producing delegate types and a set of internal interfaces, each with one
 * unsafe GetNativeRef method. Each method takes a pointer to native storage that the caller owns
 * and returns a pointer of the same type. ScreenShareDisplayModel shows the pattern: an
 * implementer copies its own native pointer into the given storage through Module1.CopySharedPtr
 * and returns the result. The caller owns the storage and must keep it valid for as long as it
 * uses the returned pointer. Because the storage and return types always match, a pointer of the
 * wrong native type is rejected at compile time.
 */
namespace Client.contacts
{
    /// <summary>
    /// Maps one string to another; nothing here constrains the input or the result, so each
    /// implementer decides how null or empty strings are handled.
    /// </summary>
    public delegate string ConversionFunctionDelegate(string orig);

    /// <summary>
    /// Produces the display text for an entity; the whole entity is passed in, so an implementation
    /// may read any of its fields.
    /// </summary>
    public delegate string DisplayNameFactory(Entity ent);

    /// <summary>
    /// Implemented by entity wrappers; storage must point to writable space for one
    /// std.EntitySharedPtr.
    /// </summary>
    internal interface IEntity
    {
        unsafe std.EntitySharedPtr* GetNativeRef(std.EntitySharedPtr* storage);
    }

    /// <summary>
    /// Same contract for fields: the caller supplies room for one std.FieldSharedPtr and receives a
    /// pointer of that type back.
    /// </summary>
    internal interface IField
    {
        unsafe std.FieldSharedPtr* GetNativeRef(std.FieldSharedPtr* storage);
    }

    internal interface IPresenceData
    {
        unsafe std.PresenceSharedPtr* GetNativeRef(std.PresenceSharedPtr* storage);
    }

    internal interface IPresenceLocator
    {
        unsafe std.LocatorSharedPtr* GetNativeRef(std.LocatorSharedPtr* storage);
    }

    /// <summary>
    /// Same contract over std.xy storage; only a pointer of that exact type can be passed or
    /// returned.
    /// </summary>
    internal interface INativeRefProvider5
    {
        unsafe std.xy* GetNativeRef(std.xy* storage);
    }

    internal interface INativeRefProvider6
    {
        unsafe std.kj* GetNativeRef(std.kj* storage);
    }

    internal interface INativeRefProvider7
    {
        unsafe std.StorageSharedPtr* GetNativeRef(std.StorageSharedPtr* storage);
    }

    /// <summary>
    /// Tag wrappers fill the caller's std.TagSharedPtr storage.
    /// </summary>
    internal interface ITag
    {
        unsafe std.TagSharedPtr* GetNativeRef(std.TagSharedPtr* storage);
    }

    internal interface ITransaction
    {
        unsafe std.TransactionSharedPtr* GetNativeRef(std.TransactionSharedPtr* storage);
    }

    internal interface INativeRefProvider102
    {
        unsafe std.emg* GetNativeRef(std.emg* storage);
    }

    internal interface INativeRefProvider112
    {
        unsafe std.efe* GetNativeRef(std.efe* storage);
    }

    internal interface INativeRefProvider122
    {
        unsafe std.eyj* GetNativeRef(std.eyj* storage);
    }

    internal interface INativeRefProvider132
    {
        unsafe std.hwk* GetNativeRef(std.hwk* storage);
    }

    /// <summary>
    /// Lets the auto-complete view model hand its native object to native code through caller-owned
    /// storage.
    /// </summary>
    internal interface IAutoCompleteViewModel
    {
        unsafe std.AutoCompleteSharedPtr* GetNativeRef(std.AutoCompleteSharedPtr* storage);
    }

    internal interface INativeRefProvider152
    {
        unsafe std.emc* GetNativeRef(std.emc* storage);
    }

    internal interface INativeRefProvider162
    {
        unsafe std.fep* GetNativeRef(std.fep* storage);
    }

    internal interface INativeRefProvider172
    {
        unsafe std.ien* GetNativeRef(std.ien* storage);
    }

    internal interface INativeRefProvider182
    {
        unsafe std.eff* GetNativeRef(std.eff* storage);
    }

    internal interface INativeRefProvider192
    {
        unsafe std.ffy* GetNativeRef(std.ffy* storage);
    }

    internal interface INativeRefProvider202
    {
        unsafe std.fio* GetNativeRef(std.fio* storage);
    }

    internal interface ICallHistoryItemViewModel
    {
        unsafe std.CallHistoryItemSharedPtr* GetNativeRef(std.CallHistoryItemSharedPtr* storage);
    }

    internal interface INativeRefProvider222
    {
        unsafe std.fka* GetNativeRef(std.fka* storage);
    }

    internal interface ICallHistoryRecordViewModel
    {
        unsafe std.CallHistoryRecordSharedPtr* GetNativeRef(std.CallHistoryRecordSharedPtr* storage);
    }

    internal interface INativeRefProvider242
    {
        unsafe std.frt* GetNativeRef(std.frt* storage);
    }

    internal interface INativeRefProvider252
    {
        unsafe std.ffx* GetNativeRef(std.ffx* storage);
    }

    internal interface INativeRefProvider262
    {
        unsafe std.fxi* GetNativeRef(std.fxi* storage);
    }

    internal interface INativeRefProvider272
    {
        unsafe std.gbn* GetNativeRef(std.gbn* storage);
    }

    internal interface INativeRefProvider282
    {
        unsafe std.gbm* GetNativeRef(std.gbm* storage);
    }

    internal interface INativeRefProvider292
    {
        unsafe std.gbl* GetNativeRef(std.gbl* storage);
    }

    internal interface INativeRefProvider302
    {
        unsafe std.fxu* GetNativeRef(std.fxu* storage);
    }

    internal interface INativeRefProvider312
    {
        unsafe std.fxs* GetNativeRef(std.fxs* storage);
    }

    internal interface INativeRefProvider322
    {
        unsafe std.how* GetNativeRef(std.how* storage);
    }

    internal interface INativeRefProvider332
    {
        unsafe std.erb* GetNativeRef(std.erb* storage);
    }

    internal interface INativeRefProvider342
    {
        unsafe std.iho* GetNativeRef(std.iho* storage);
    }

    internal interface INativeRefProvider352
    {
        unsafe std.gnx* GetNativeRef(std.gnx* storage);
    }

    internal interface INativeRefProvider362
    {
        unsafe std.goi* GetNativeRef(std.goi* storage);
    }

    internal interface INativeRefProvider372
    {
        unsafe std.goh* GetNativeRef(std.goh* storage);
    }

    internal interface INativeRefProvider382
    {
        unsafe std.gvi* GetNativeRef(std.gvi* storage);
    }

    /// <summary>
    /// Unlike most entries, this one uses a storage type rather than a shared-pointer type, but the
    /// contract is the same.
    /// </summary>
    internal interface IFindContactViewContract
    {
        unsafe std.NativeFindContactStorage* GetNativeRef(std.NativeFindContactStorage* storage);
    }

    internal interface INativeRefProvider402
    {
        unsafe std.elc* GetNativeRef(std.elc* storage);
    }

    internal interface INativeRefProvider412
    {
        unsafe std.ele* GetNativeRef(std.ele* storage);
    }

    internal interface INativeRefProvider422
    {
        unsafe std.fkc* GetNativeRef(std.fkc* storage);
    }

    internal interface IInputVolumeViewContract
    {
        unsafe std.NativeInputVolumeStorage* GetNativeRef(std.NativeInputVolumeStorage* storage);
    }

    internal interface ILastCallsIconViewModel
    {
        unsafe std.LastCallsIconSharedPtr* GetNativeRef(std.LastCallsIconSharedPtr* storage);
    }

    /// <summary>
    /// Same contract for the license-key view, using NativeLicenseKeyModelStorage.
    /// </summary>
    internal interface ILicenseKeyViewContract
    {
        unsafe std.NativeLicenseKeyModelStorage* GetNativeRef(std.NativeLicenseKeyModelStorage* storage);
    }
}
