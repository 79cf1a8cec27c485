/*
 * Managed static helpers that build, copy, move, assign and tear down native objects through raw
 * pointers and fixed byte offsets, for license, logging, login, main-window, messaging, model,
 * string and call-type code. Each Delete method runs its matching destroy step and then, only when
 * bit 0 of flags is set, passes the pointer and a fixed byte size to the two-argument delete; it
 * returns the incoming pointer unchanged. Most Construct methods zero two 32-bit words at offsets
 * 0 and 4, and the wrapper constructors forward to an inner constructor at the same address. List
 * entries are handled as a leading 4-byte word at offset 0 followed by a payload at offset 4. The
 * observer and callback helpers read a weak reference stored inside the native object and call
 * into managed code only while the target is still alive.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The destroy step always runs first, so the object is torn down even when bit 0 of flags is
    /// clear. With flags 0 the storage is only destroyed in place; with flags 1 it is also handed
    /// to delete with a size of 8 bytes. The incoming pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteLicenseKeyModelStorage(std.NativeLicenseKeyModelStorage* storage, uint flags)
    {
        DestroyLicenseKeyModelStorage(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Placement delete for the LicenseKeyUnit tag. The body is empty, so nothing is released. The
    /// tag type is what selects this overload, and it matches the PlacementNew below.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, LicenseKeyUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Returns _Where unchanged and ignores both size and tag. The caller must supply memory that
    /// is already large enough; nothing is allocated here.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, LicenseKeyUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Placement delete for the LicenseUnit tag. Like the other tagged overloads, it does nothing
    /// with memory or place.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, LicenseUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for the LicenseUnit tag. It hands back the caller's address, so construction
    /// happens in storage the caller already owns.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, LicenseUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Writes zero into the 32-bit words at offsets 0 and 4 and returns the same address, so
    /// callers can chain the result. ConstructLicenseStorage reuses this routine for its own type.
    /// </summary>
    internal static unsafe std.NativeLicenseViewModelStorage* ConstructLicenseViewModelStorage(std.NativeLicenseViewModelStorage* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// A license key entry holds a 4-byte leading word followed by key model storage at offset 4.
    /// Only that payload is destroyed, and the leading word is left as it is. DeleteLicenseKeyEntry
    /// calls this before it releases the whole entry.
    /// </summary>
    internal static unsafe void DestroyLicenseKeyEntry(draretix.LicenseKeyList.Entry* entry)
    {
        DestroyLicenseKeyModelStorage((std.NativeLicenseKeyModelStorage*) ((byte*) entry + 4));
    }

    /// <summary>
    /// Resolves the managed collection from the weak reference at offset 4 inside the observer. If
    /// that collection has already been collected, Target is null and the change set is dropped
    /// without any call.
    /// </summary>
    internal static unsafe void OnLicenseKeysChanged(Client.contacts.LicenseKeyObserver* observer, draretix.LicenseKeyList* collection, std.LicenseKeyChangeSet* itms)
    {
        // Target is read once into a local, so the null check and the call below both see the same
        // object. Reading Target twice could give a live object the first time and null the second
        // time.
        Client.contacts.NativeLicenseKeyCollection target = (Client.contacts.NativeLicenseKeyCollection) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) observer + 4)).Target;
        if (target != null)
        {
            target.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// Builds the mutable iterator by constructing the const-iterator layout in place at the same
    /// address, then returns the mutable pointer.
    /// </summary>
    internal static unsafe std.LicenseKeyModelIterator* ConstructLicenseKeyModelIterator(std.LicenseKeyModelIterator* iterator, std.NativeLicenseKeyModelStorage* pointer, std._Container_base0* container)
    {
        ConstructLicenseKeyModelConstIterator((std.LicenseKeyModelConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Same in-place pattern as above, for entry iterators. The entry pointer and the container
    /// base are forwarded unchanged.
    /// </summary>
    internal static unsafe std.LicenseKeyEntryIterator* ConstructLicenseKeyEntryIterator(std.LicenseKeyEntryIterator* iterator, draretix.LicenseKeyList.Entry* pointer, std._Container_base0* container)
    {
        ConstructLicenseKeyEntryConstIterator((std.LicenseKeyEntryConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Zeroes both 32-bit slots at offsets 0 and 4, so the object starts with both words equal to
    /// 0.
    /// </summary>
    internal static unsafe std.LicenseSharedPtrA* ConstructLicenseSharedPtrA(std.LicenseSharedPtrA* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Identical zeroing for the B variant. Each variant has its own function only because the
    /// pointer types differ.
    /// </summary>
    internal static unsafe std.LicenseSharedPtrB* ConstructLicenseSharedPtrB(std.LicenseSharedPtrB* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Identical zeroing for the C variant.
    /// </summary>
    internal static unsafe std.LicenseSharedPtrC* ConstructLicenseSharedPtrC(std.LicenseSharedPtrC* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// License storage shares its start-up layout with the view-model storage. It is reinterpreted
    /// at the same address, so the same two words at offsets 0 and 4 end up zeroed.
    /// </summary>
    internal static unsafe std.NativeLicenseStorage* ConstructLicenseStorage(std.NativeLicenseStorage* storage)
    {
        ConstructLicenseViewModelStorage((std.NativeLicenseViewModelStorage*) storage);
        return storage;
    }

    /// <summary>
    /// Copies the leading 32-bit word first, then move-constructs the payload at offset 4 into
    /// target. The source's leading word is read but never changed; only the payload move can alter
    /// source.
    /// </summary>
    internal static unsafe draretix.LicenseKeyList.Entry* MoveConstructLicenseKeyEntry(draretix.LicenseKeyList.Entry* target, draretix.LicenseKeyList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveConstructLicenseKeyModelStorage((std.NativeLicenseKeyModelStorage*) ((byte*) target + 4), (std.NativeLicenseKeyModelStorage*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// The map iterator is built in place as a const iterator over the given node and map, then
    /// returned as the mutable type.
    /// </summary>
    internal static unsafe std.LicenseMapIterator* ConstructLicenseMapIterator(std.LicenseMapIterator* iterator, std.LicenseMapNode* node, std.LicenseMapContainer* map)
    {
        ConstructLicenseMapConstIterator((std.LicenseMapConstIterator*) iterator, node, map);
        return iterator;
    }

    /// <summary>
    /// The copy counterpart of the move constructor above. The leading word is duplicated, and the
    /// payload at offset 4 goes through the copy constructor, so source is left intact.
    /// </summary>
    internal static unsafe draretix.LicenseKeyList.Entry* CopyConstructLicenseKeyEntry(draretix.LicenseKeyList.Entry* target, draretix.LicenseKeyList.Entry* source)
    {
        *(int*) target = *(int*) source;
        CopyConstructLicenseKeyModelStorage((std.NativeLicenseKeyModelStorage*) ((byte*) target + 4), (std.NativeLicenseKeyModelStorage*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Deletes a whole license key entry. The size of 12 bytes is the 4-byte leading word plus the
    /// 8 bytes that DeleteLicenseKeyModelStorage releases for the payload on its own.
    /// </summary>
    internal static unsafe void* DeleteLicenseKeyEntry(draretix.LicenseKeyList.Entry* entry, uint flags)
    {
        DestroyLicenseKeyEntry(entry);
        if ((flags & 1u) != 0u)
        {
            delete((void*)entry, 12u);
        }
        return (void*)entry;
    }

    /// <summary>
    /// Destroys the count object through its _Ref_count_base view at the same address. The A and B
    /// variants share this single destroyer.
    /// </summary>
    internal static unsafe void DestroyLicenseRefCountA(std.LicenseRefCountA* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Same forwarding as the A variant.
    /// </summary>
    internal static unsafe void DestroyLicenseRefCountB(std.LicenseRefCountB* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Destroys the change handler and, when bit 0 of flags is set, releases 8 bytes. The incoming
    /// pointer comes back either way.
    /// </summary>
    internal static unsafe void* DeleteLicenseChangeHandler(std.NativeLicenseChangeHandler* handler, uint flags)
    {
        DestroyLicenseChangeHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Destroys the license storage and, when bit 0 of flags is set, releases 8 bytes.
    /// </summary>
    internal static unsafe void* DeleteLicenseStorage(std.NativeLicenseStorage* storage, uint flags)
    {
        DestroyLicenseStorage(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the window service handler and releases 8 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteLicenseWindowServiceHandler(std.NativeLicenseWindowServiceHandler* handler, uint flags)
    {
        DestroyLicenseWindowServiceHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Unlike the A and B variants, the C count is destroyed through its own base type,
    /// DestroyLicenseRefCountBaseC, not through DestroyRefCount.
    /// </summary>
    internal static unsafe void DestroyLicenseRefCountC(std.LicenseRefCountC* refCount)
    {
        DestroyLicenseRefCountBaseC((std.LicenseRefCountBaseC*) refCount);
    }

    /// <summary>
    /// Destroys the handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteLicenseHandler(std.LicenseHandler* handler, uint flags)
    {
        DestroyLicenseHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Target is an entry that already exists. The leading word is overwritten, and the payload at
    /// offset 4 is move-assigned rather than move-constructed, so the assign helper has to deal
    /// with whatever target already held.
    /// </summary>
    internal static unsafe draretix.LicenseKeyList.Entry* MoveAssignLicenseKeyEntry(draretix.LicenseKeyList.Entry* target, draretix.LicenseKeyList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveAssignLicenseKeyModelStorage((std.NativeLicenseKeyModelStorage*) ((byte*) target + 4), (std.NativeLicenseKeyModelStorage*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Empty placement delete for the LoggingUnit tag. It has no effect on either pointer.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, LoggingUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for the LoggingUnit tag. It returns _Where and ignores size.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, LoggingUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The result storage starts up exactly like the logging model storage. It is constructed
    /// through that routine at the same address, which zeroes its first two words.
    /// </summary>
    internal static unsafe std.NativeLoggingHelperResultStorage* ConstructLoggingHelperResultStorage(std.NativeLoggingHelperResultStorage* storage)
    {
        ConstructLoggingHelperModelStorage((std.NativeLoggingHelperModelStorage*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes the words at offsets 0 and 4. ConstructLoggingHelperResultStorage relies on this
    /// routine.
    /// </summary>
    internal static unsafe std.NativeLoggingHelperModelStorage* ConstructLoggingHelperModelStorage(std.NativeLoggingHelperModelStorage* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroes both slots of the logging shared pointer.
    /// </summary>
    internal static unsafe std.LoggingSharedPtr* ConstructLoggingSharedPtr(std.LoggingSharedPtr* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Forwards to DestroyRefCount through the _Ref_count_base view.
    /// </summary>
    internal static unsafe void DestroyLoggingRefCount(std.LoggingRefCount* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Destroys the result storage and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteLoggingHelperResultStorage(std.NativeLoggingHelperResultStorage* storage, uint flags)
    {
        DestroyLoggingHelperResultStorage(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the logging window service handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteLoggingWindowServiceHandler(std.NativeLoggingWindowServiceHandler* handler, uint flags)
    {
        DestroyLoggingWindowServiceHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Placement new for the LoginUnit tag. It returns _Where untouched.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, LoginUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Construction goes down three levels at one address: binding to base to storage. Target and
    /// args are passed through unchanged, so the storage constructor alone decides the contents.
    /// </summary>
    internal static unsafe std.LoginBinding* ConstructLoginBinding(std.LoginBinding* binding, std.LoginBindingTarget* target, std.LoginBindingArgs* args)
    {
        ConstructLoginBindingBase((std.LoginBindingBase*) binding, target, args);
        return binding;
    }

    /// <summary>
    /// The middle level of the chain. It reinterprets the binding as binding storage and forwards
    /// target and args.
    /// </summary>
    internal static unsafe std.LoginBindingBase* ConstructLoginBindingBase(std.LoginBindingBase* binding, std.LoginBindingTarget* target, std.LoginBindingArgs* args)
    {
        ConstructLoginBindingStorage((std.LoginBindingStorage*) binding, target, args);
        return binding;
    }

    /// <summary>
    /// Zeroes the words at offsets 0 and 4. ConstructObjectDeleter reuses this routine.
    /// </summary>
    internal static unsafe std.NativeLoginViewModelStorage* ConstructLoginViewModelStorage(std.NativeLoginViewModelStorage* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroes both slots of the login shared pointer.
    /// </summary>
    internal static unsafe std.LoginSharedPtr* ConstructLoginSharedPtr(std.LoginSharedPtr* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The deleter storage is initialised as login view-model storage at the same address, which
    /// leaves both leading words at zero.
    /// </summary>
    internal static unsafe std.NativeObjectDeleter* ConstructObjectDeleter(std.NativeObjectDeleter* storage)
    {
        ConstructLoginViewModelStorage((std.NativeLoginViewModelStorage*) storage);
        return storage;
    }

    /// <summary>
    /// Forwards to DestroyRefCount through the _Ref_count_base view.
    /// </summary>
    internal static unsafe void DestroyLoginRefCount(std.LoginRefCount* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Destroys the object deleter storage and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteObjectDeleter(std.NativeObjectDeleter* storage, uint flags)
    {
        DestroyObjectDeleter(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the login window service handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteLoginWindowServiceHandler(std.NativeLoginWindowServiceHandler* handler, uint flags)
    {
        DestroyLoginWindowServiceHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Empty placement delete for the MainWindowUnit tag.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, MainWindowUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for the MainWindowUnit tag. The caller's address is returned.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, MainWindowUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The callback object is 12 bytes, larger than the 8-byte handlers, and its weak reference
    /// sits at offset 8.
    /// </summary>
    internal static unsafe void* DeleteShowCallHistoryCallback(kudu.ShowCallHistoryCallback* callback, uint flags)
    {
        DestroyShowCallHistoryCallback(callback);
        if ((flags & 1u) != 0u)
        {
            delete((void*)callback, 12u);
        }
        return (void*)callback;
    }

    /// <summary>
    /// The exit delegate is read through the weak reference at offset 8 of the callback, not offset
    /// 4 as in the collection observers. If the delegate has been collected, the exit request is
    /// silently ignored.
    /// </summary>
    internal static unsafe void InvokeExitCallback(kudu.ExitCallback* callback)
    {
        // If Target is some other type, the direct cast throws InvalidCastException rather than
        // yielding null.
        kudu.viewModel.MainWindowModel.ExitDelegate handler = (kudu.viewModel.MainWindowModel.ExitDelegate) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) callback + 8)).Target;
        if (handler != null)
        {
            handler.Invoke();
        }
    }

    /// <summary>
    /// The same weak-reference lookup at offset 8 for the sign-out delegate. It is invoked with no
    /// arguments, and only while it is alive.
    /// </summary>
    internal static unsafe void InvokeSignOutCallback(kudu.SignOutCallback* callback)
    {
        kudu.viewModel.MainWindowModel.SignOutDelegate handler = (kudu.viewModel.MainWindowModel.SignOutDelegate) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) callback + 8)).Target;
        if (handler != null)
        {
            handler.Invoke();
        }
    }

    /// <summary>
    /// Force-logout requests reach managed code only while the delegate behind offset 8 is still
    /// reachable.
    /// </summary>
    internal static unsafe void InvokeForceLogoutCallback(kudu.ForceLogoutCallback* callback)
    {
        kudu.viewModel.MainWindowModel.ForceLogoutRequestedDelegate handler = (kudu.viewModel.MainWindowModel.ForceLogoutRequestedDelegate) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) callback + 8)).Target;
        if (handler != null)
        {
            handler.Invoke();
        }
    }

    /// <summary>
    /// The native string pointer is passed to the delegate as a raw pointer, not converted to a
    /// managed string. The flag is marshalled as a single byte because of UnmanagedType.U1.
    /// </summary>
    internal static unsafe void InvokeShowCallHistoryCallback(kudu.ShowCallHistoryCallback* callback, std.NativeString* value, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        kudu.viewModel.MainWindowModel.ShowCallHistoryDelegate handler = (kudu.viewModel.MainWindowModel.ShowCallHistoryDelegate) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) callback + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(value, flag);
        }
    }

    /// <summary>
    /// Zeroes the words at offsets 0 and 4 of the main window model storage.
    /// ConstructSharedPointerDeleter reuses this routine.
    /// </summary>
    internal static unsafe std.NativeMainWindowModel* ConstructMainWindowModel(std.NativeMainWindowModel* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroes both slots of the main window shared pointer.
    /// </summary>
    internal static unsafe std.MainWindowSharedPtr* ConstructMainWindowSharedPtr(std.MainWindowSharedPtr* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The shared-pointer deleter shares its start-up layout with the main window model, so it is
    /// built through that routine at the same address.
    /// </summary>
    internal static unsafe std.NativeSharedPointerDeleter* ConstructSharedPointerDeleter(std.NativeSharedPointerDeleter* storage)
    {
        ConstructMainWindowModel((std.NativeMainWindowModel*) storage);
        return storage;
    }

    /// <summary>
    /// Forwards to DestroyRefCount through the _Ref_count_base view.
    /// </summary>
    internal static unsafe void DestroyMainWindowRefCount(std.MainWindowRefCount* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Assigns a bind list by reinterpreting both lists as their underlying bind storage and
    /// delegating to that storage's assignment. The B, C and D variants follow the same shape with
    /// their own storage.
    /// </summary>
    internal static unsafe boost._bi.BindListA* AssignBindListA(boost._bi.BindListA* target, boost._bi.BindListA* source)
    {
        AssignBindStorageA((std.BindStorageA*) target, (std.BindStorageA*) source);
        return target;
    }

    /// <summary>
    /// Assigns the B variant through AssignBindStorageB and returns target.
    /// </summary>
    internal static unsafe boost._bi.BindListB* AssignBindListB(boost._bi.BindListB* target, boost._bi.BindListB* source)
    {
        AssignBindStorageB((std.BindStorageB*) target, (std.BindStorageB*) source);
        return target;
    }

    /// <summary>
    /// Assigns the C variant through AssignBindStorageC and returns target.
    /// </summary>
    internal static unsafe boost._bi.BindListC* AssignBindListC(boost._bi.BindListC* target, boost._bi.BindListC* source)
    {
        AssignBindStorageC((std.BindStorageC*) target, (std.BindStorageC*) source);
        return target;
    }

    /// <summary>
    /// Assigns the D variant through AssignBindStorageD and returns target.
    /// </summary>
    internal static unsafe boost._bi.BindListD* AssignBindListD(boost._bi.BindListD* target, boost._bi.BindListD* source)
    {
        AssignBindStorageD((std.BindStorageD*) target, (std.BindStorageD*) source);
        return target;
    }

    /// <summary>
    /// Destroys the deleter and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteSharedPointerDeleter(std.NativeSharedPointerDeleter* storage, uint flags)
    {
        DestroySharedPointerDeleter(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the event handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteWindowServiceEventHandler(std.NativeWindowServiceEventHandler2* handler, uint flags)
    {
        DestroyWindowServiceEventHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Move-constructs a bind list by move-constructing its storage view at the same address. Any
    /// change to source comes from MoveConstructBindStorageA.
    /// </summary>
    internal static unsafe boost._bi.BindListA* MoveConstructBindListA(boost._bi.BindListA* target, boost._bi.BindListA* source)
    {
        MoveConstructBindStorageA((std.BindStorageA*) target, (std.BindStorageA*) source);
        return target;
    }

    /// <summary>
    /// Move construction for the B variant, through its own storage routine.
    /// </summary>
    internal static unsafe boost._bi.BindListB* MoveConstructBindListB(boost._bi.BindListB* target, boost._bi.BindListB* source)
    {
        MoveConstructBindStorageB((std.BindStorageB*) target, (std.BindStorageB*) source);
        return target;
    }

    /// <summary>
    /// Move construction for the C variant.
    /// </summary>
    internal static unsafe boost._bi.BindListC* MoveConstructBindListC(boost._bi.BindListC* target, boost._bi.BindListC* source)
    {
        MoveConstructBindStorageC((std.BindStorageC*) target, (std.BindStorageC*) source);
        return target;
    }

    /// <summary>
    /// Move construction for the D variant.
    /// </summary>
    internal static unsafe boost._bi.BindListD* MoveConstructBindListD(boost._bi.BindListD* target, boost._bi.BindListD* source)
    {
        MoveConstructBindStorageD((std.BindStorageD*) target, (std.BindStorageD*) source);
        return target;
    }

    /// <summary>
    /// Empty placement delete for the MessagesUnit tag.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, MessagesUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for the MessagesUnit tag. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, MessagesUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Placement new for the MessageConversationUnit tag. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, MessageConversationUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes the words at offsets 0 and 4. The chat room constructor below reuses this routine.
    /// </summary>
    internal static unsafe std.NativeMessagesPersistentChatRoomModel* ConstructMessagesPersistentChatRoomModel(std.NativeMessagesPersistentChatRoomModel* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The chat room is initialised as its model storage at the same address, which zeroes both
    /// leading words.
    /// </summary>
    internal static unsafe std.NativeMessagesPersistentChatRoom* ConstructMessagesPersistentChatRoom(std.NativeMessagesPersistentChatRoom* storage)
    {
        ConstructMessagesPersistentChatRoomModel((std.NativeMessagesPersistentChatRoomModel*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes the two leading words of the conversation model. ConstructMessageConversation reuses
    /// this routine.
    /// </summary>
    internal static unsafe std.NativeMessageConversationModel* ConstructMessageConversationModel(std.NativeMessageConversationModel* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The conversation is initialised through its model constructor at the same address.
    /// </summary>
    internal static unsafe std.NativeMessageConversation* ConstructMessageConversation(std.NativeMessageConversation* storage)
    {
        ConstructMessageConversationModel((std.NativeMessageConversationModel*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes the two leading words of the recipient selection model.
    /// </summary>
    internal static unsafe std.NativeMessageRecipientSelectionModel* ConstructMessageRecipientSelectionModel(std.NativeMessageRecipientSelectionModel* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The recipient selection is initialised through its model constructor at the same address.
    /// </summary>
    internal static unsafe std.NativeMessageRecipientSelection* ConstructMessageRecipientSelection(std.NativeMessageRecipientSelection* storage)
    {
        ConstructMessageRecipientSelectionModel((std.NativeMessageRecipientSelectionModel*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes the two leading words. ConstructMessageConversationCreationModel builds on this
    /// routine.
    /// </summary>
    internal static unsafe std.NativeMessageConversationCreationModelType* ConstructMessageConversationCreationModelType(std.NativeMessageConversationCreationModelType* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// A conversation entry keeps its payload at offset 4, after the 4-byte leading word. Only that
    /// payload is destroyed.
    /// </summary>
    internal static unsafe void DestroyMessageConversationEntry(draretix.MessageConversationList.Entry* entry)
    {
        DestroyMessageConversation((std.NativeMessageConversation*) ((byte*) entry + 4));
    }

    /// <summary>
    /// Destroys the item pointer held at offset 4 of the entry. The leading word is left unchanged.
    /// </summary>
    internal static unsafe void DestroyMessageItemEntry(draretix.MessageItemList.Entry* entry)
    {
        DestroyMessageItemPointer((std.MessageItemPointer*) ((byte*) entry + 4));
    }

    /// <summary>
    /// Destroys the recipient pointer held at offset 4 of the entry.
    /// </summary>
    internal static unsafe void DestroyMessageRecipientEntry(draretix.MessageRecipientList.Entry* entry)
    {
        DestroyMessageRecipientPointer((std.MessageRecipientPointer*) ((byte*) entry + 4));
    }

    /// <summary>
    /// Resolves the recipient collection from the weak reference at offset 4 of the observer, and
    /// forwards the change set only if that collection is still alive.
    /// </summary>
    internal static unsafe void OnMessageRecipientsChanged(Client.contacts.MessageRecipientObserver* observer, draretix.MessageRecipientList* collection, std.MessageRecipientChangeSet* itms)
    {
        Client.contacts.MessageRecipientCollection target = (Client.contacts.MessageRecipientCollection) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) observer + 4)).Target;
        if (target != null)
        {
            target.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// The same weak lookup at offset 4, for message items. A collected target means the change set
    /// is dropped.
    /// </summary>
    internal static unsafe void OnMessageItemsChanged(Client.contacts.MessageItemObserver* observer, draretix.MessageItemList* collection, std.MessageItemChangeSet* itms)
    {
        Client.contacts.MessageItemCollection target = (Client.contacts.MessageItemCollection) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) observer + 4)).Target;
        if (target != null)
        {
            target.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// The same weak lookup at offset 4, for conversations. Target is read once, so the checked
    /// object is also the one that gets called.
    /// </summary>
    internal static unsafe void OnMessageConversationsChanged(Client.contacts.MessageConversationObserver* observer, draretix.MessageConversationList* collection, std.MessageConversationChangeSet* itms)
    {
        Client.contacts.MessageConversationCollection target = (Client.contacts.MessageConversationCollection) GetWeakReference((msclr.WeakReferenceHandle*) ((byte*) observer + 4)).Target;
        if (target != null)
        {
            target.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// Builds the conversation iterator as a const iterator in place at the same address.
    /// </summary>
    internal static unsafe std.MessageConversationIterator* ConstructMessageConversationIterator(std.MessageConversationIterator* iterator, std.NativeMessageConversation* pointer, std._Container_base0* container)
    {
        ConstructMessageConversationConstIterator((std.MessageConversationConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Builds the item iterator as a const iterator in place.
    /// </summary>
    internal static unsafe std.MessageItemIterator* ConstructMessageItemIterator(std.MessageItemIterator* iterator, std.MessageItemPointer* pointer, std._Container_base0* container)
    {
        ConstructMessageItemConstIterator((std.MessageItemConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Builds the recipient iterator as a const iterator in place.
    /// </summary>
    internal static unsafe std.MessageRecipientIterator* ConstructMessageRecipientIterator(std.MessageRecipientIterator* iterator, std.MessageRecipientPointer* pointer, std._Container_base0* container)
    {
        ConstructMessageRecipientConstIterator((std.MessageRecipientConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Builds the entry iterator for the conversation list as a const iterator in place.
    /// </summary>
    internal static unsafe std.MessageConversationEntryIterator* ConstructMessageConversationEntryIterator(std.MessageConversationEntryIterator* iterator, draretix.MessageConversationList.Entry* pointer, std._Container_base0* container)
    {
        ConstructMessageConversationEntryConstIterator((std.MessageConversationEntryConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Builds the entry iterator for the item list as a const iterator in place.
    /// </summary>
    internal static unsafe std.MessageItemEntryIterator* ConstructMessageItemEntryIterator(std.MessageItemEntryIterator* iterator, draretix.MessageItemList.Entry* pointer, std._Container_base0* container)
    {
        ConstructMessageItemEntryConstIterator((std.MessageItemEntryConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Builds the entry iterator for the recipient list as a const iterator in place.
    /// </summary>
    internal static unsafe std.MessageRecipientEntryIterator* ConstructMessageRecipientEntryIterator(std.MessageRecipientEntryIterator* iterator, draretix.MessageRecipientList.Entry* pointer, std._Container_base0* container)
    {
        ConstructMessageRecipientEntryConstIterator((std.MessageRecipientEntryConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Zeroes both 32-bit slots. The variants A to G of the message shared pointer all start out
    /// the same way.
    /// </summary>
    internal static unsafe std.MessageSharedPtrA* ConstructMessageSharedPtrA(std.MessageSharedPtrA* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroing for the B variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrB* ConstructMessageSharedPtrB(std.MessageSharedPtrB* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroing for the C variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrC* ConstructMessageSharedPtrC(std.MessageSharedPtrC* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// The creation model is initialised through ConstructMessageConversationCreationModelType at
    /// the same address.
    /// </summary>
    internal static unsafe std.NativeMessageConversationCreationModel* ConstructMessageConversationCreationModel(std.NativeMessageConversationCreationModel* storage)
    {
        ConstructMessageConversationCreationModelType((std.NativeMessageConversationCreationModelType*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroing for the D variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrD* ConstructMessageSharedPtrD(std.MessageSharedPtrD* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroing for the E variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrE* ConstructMessageSharedPtrE(std.MessageSharedPtrE* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroing for the F variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrF* ConstructMessageSharedPtrF(std.MessageSharedPtrF* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroing for the G variant.
    /// </summary>
    internal static unsafe std.MessageSharedPtrG* ConstructMessageSharedPtrG(std.MessageSharedPtrG* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Destroys the conversation and releases 8 bytes when bit 0 of flags is set. The entry version
    /// below releases 12 bytes because it also holds the 4-byte leading word.
    /// </summary>
    internal static unsafe void* DeleteMessageConversation(std.NativeMessageConversation* storage, uint flags)
    {
        DestroyMessageConversation(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Copies the leading word, then move-constructs the conversation payload at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageConversationList.Entry* MoveConstructMessageConversationEntry(draretix.MessageConversationList.Entry* target, draretix.MessageConversationList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveConstructMessageConversation((std.NativeMessageConversation*) ((byte*) target + 4), (std.NativeMessageConversation*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Builds the map iterator as a const iterator over the given node and map, in place at the
    /// same address.
    /// </summary>
    internal static unsafe std.MessageMapIteratorA* ConstructMessageMapIteratorA(std.MessageMapIteratorA* iterator, std.MessageMapNodeA* node, std.MessageMapA* map)
    {
        ConstructMessageMapConstIteratorA((std.MessageMapConstIteratorA*) iterator, node, map);
        return iterator;
    }

    /// <summary>
    /// Copies the leading word, then move-constructs the item pointer at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageItemList.Entry* MoveConstructMessageItemEntry(draretix.MessageItemList.Entry* target, draretix.MessageItemList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveConstructMessageItemPointer((std.MessageItemPointer*) ((byte*) target + 4), (std.MessageItemPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// The same in-place const-iterator construction, for map B.
    /// </summary>
    internal static unsafe std.MessageMapIteratorB* ConstructMessageMapIteratorB(std.MessageMapIteratorB* iterator, std.MessageMapNodeB* node, std.MessageMapB* map)
    {
        ConstructMessageMapConstIteratorB((std.MessageMapConstIteratorB*) iterator, node, map);
        return iterator;
    }

    /// <summary>
    /// Copies the leading word, then move-constructs the recipient pointer at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageRecipientList.Entry* MoveConstructMessageRecipientEntry(draretix.MessageRecipientList.Entry* target, draretix.MessageRecipientList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveConstructMessageRecipientPointer((std.MessageRecipientPointer*) ((byte*) target + 4), (std.MessageRecipientPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// The same in-place const-iterator construction, for map C.
    /// </summary>
    internal static unsafe std.MessageMapIteratorC* ConstructMessageMapIteratorC(std.MessageMapIteratorC* iterator, std.MessageMapNodeC* node, std.MessageMapC* map)
    {
        ConstructMessageMapConstIteratorC((std.MessageMapConstIteratorC*) iterator, node, map);
        return iterator;
    }

    /// <summary>
    /// Copies the leading word, and the conversation at offset 4 is copy-constructed, so source
    /// stays usable.
    /// </summary>
    internal static unsafe draretix.MessageConversationList.Entry* CopyConstructMessageConversationEntry(draretix.MessageConversationList.Entry* target, draretix.MessageConversationList.Entry* source)
    {
        *(int*) target = *(int*) source;
        CopyConstructMessageConversation((std.NativeMessageConversation*) ((byte*) target + 4), (std.NativeMessageConversation*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Releases 12 bytes, which is the 4-byte leading word plus the 8-byte conversation, after
    /// DestroyMessageConversationEntry has torn down the payload.
    /// </summary>
    internal static unsafe void* DeleteMessageConversationEntry(draretix.MessageConversationList.Entry* entry, uint flags)
    {
        DestroyMessageConversationEntry(entry);
        if ((flags & 1u) != 0u)
        {
            delete((void*)entry, 12u);
        }
        return (void*)entry;
    }

    /// <summary>
    /// Copies the leading word, then copy-constructs the item pointer at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageItemList.Entry* CopyConstructMessageItemEntry(draretix.MessageItemList.Entry* target, draretix.MessageItemList.Entry* source)
    {
        *(int*) target = *(int*) source;
        CopyConstructMessageItemPointer((std.MessageItemPointer*) ((byte*) target + 4), (std.MessageItemPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Destroys the item entry and releases 12 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageItemEntry(draretix.MessageItemList.Entry* entry, uint flags)
    {
        DestroyMessageItemEntry(entry);
        if ((flags & 1u) != 0u)
        {
            delete((void*)entry, 12u);
        }
        return (void*)entry;
    }

    /// <summary>
    /// Copies the leading word, then copy-constructs the recipient pointer at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageRecipientList.Entry* CopyConstructMessageRecipientEntry(draretix.MessageRecipientList.Entry* target, draretix.MessageRecipientList.Entry* source)
    {
        *(int*) target = *(int*) source;
        CopyConstructMessageRecipientPointer((std.MessageRecipientPointer*) ((byte*) target + 4), (std.MessageRecipientPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Destroys the recipient entry and releases 12 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageRecipientEntry(draretix.MessageRecipientList.Entry* entry, uint flags)
    {
        DestroyMessageRecipientEntry(entry);
        if ((flags & 1u) != 0u)
        {
            delete((void*)entry, 12u);
        }
        return (void*)entry;
    }

    /// <summary>
    /// The message count variants A to D all forward to DestroyRefCount through their
    /// _Ref_count_base view.
    /// </summary>
    internal static unsafe void DestroyMessageRefCountA(std.MessageRefCountA* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Forwarding for the B variant.
    /// </summary>
    internal static unsafe void DestroyMessageRefCountB(std.MessageRefCountB* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Forwarding for the C variant.
    /// </summary>
    internal static unsafe void DestroyMessageRefCountC(std.MessageRefCountC* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Forwarding for the D variant.
    /// </summary>
    internal static unsafe void DestroyMessageRefCountD(std.MessageRefCountD* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Destroys the conversation holder and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageConversationHolder(std.MessageConversationHolder* holder, uint flags)
    {
        DestroyMessageConversationHolder(holder);
        if ((flags & 1u) != 0u)
        {
            delete((void*)holder, 8u);
        }
        return (void*)holder;
    }

    /// <summary>
    /// Destroys the creation model and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageConversationCreationModel(std.NativeMessageConversationCreationModel* storage, uint flags)
    {
        DestroyMessageConversationCreationModel(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the creation event handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageConversationCreationEventHandler(std.NativeMessageConversationCreationEventHandler* handler, uint flags)
    {
        DestroyMessageConversationCreationEventHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Destroys the chat room and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessagesPersistentChatRoom(std.NativeMessagesPersistentChatRoom* storage, uint flags)
    {
        DestroyMessagesPersistentChatRoom(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys the item change handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageItemChangeHandler(std.NativeMessageItemChangeHandler* handler, uint flags)
    {
        DestroyMessageItemChangeHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Destroys the recipient change handler and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageRecipientChangeHandler(std.NativeMessageRecipientChangeHandler* handler, uint flags)
    {
        DestroyMessageRecipientChangeHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler, 8u);
        }
        return (void*)handler;
    }

    /// <summary>
    /// Destroys the recipient selection and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageRecipientSelection(std.NativeMessageRecipientSelection* storage, uint flags)
    {
        DestroyMessageRecipientSelection(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// The deleter counts are destroyed through their own base types, not through DestroyRefCount.
    /// Each of A, B and C has its own base.
    /// </summary>
    internal static unsafe void DestroyMessageDeleterRefCountA(std.MessageDeleterRefCountA* refCount)
    {
        DestroyMessageDeleterRefCountBaseA((std.MessageDeleterRefCountBaseA*) refCount);
    }

    /// <summary>
    /// Forwarding to the B base destroyer.
    /// </summary>
    internal static unsafe void DestroyMessageDeleterRefCountB(std.MessageDeleterRefCountB* refCount)
    {
        DestroyMessageDeleterRefCountBaseB((std.MessageDeleterRefCountBaseB*) refCount);
    }

    /// <summary>
    /// Forwarding to the C base destroyer.
    /// </summary>
    internal static unsafe void DestroyMessageDeleterRefCountC(std.MessageDeleterRefCountC* refCount)
    {
        DestroyMessageDeleterRefCountBaseC((std.MessageDeleterRefCountBaseC*) refCount);
    }

    /// <summary>
    /// Destroys the recipient listener and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageRecipientListener(std.MessageRecipientListener* listener, uint flags)
    {
        DestroyMessageRecipientListener(listener);
        if ((flags & 1u) != 0u)
        {
            delete((void*)listener, 8u);
        }
        return (void*)listener;
    }

    /// <summary>
    /// Destroys the item listener and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageItemListener(std.MessageItemListener* listener, uint flags)
    {
        DestroyMessageItemListener(listener);
        if ((flags & 1u) != 0u)
        {
            delete((void*)listener, 8u);
        }
        return (void*)listener;
    }

    /// <summary>
    /// Destroys the conversation listener and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteMessageConversationListener(std.MessageConversationListener* listener, uint flags)
    {
        DestroyMessageConversationListener(listener);
        if ((flags & 1u) != 0u)
        {
            delete((void*)listener, 8u);
        }
        return (void*)listener;
    }

    /// <summary>
    /// Move-assigns into an existing entry. The leading word is overwritten, then the recipient
    /// pointer at offset 4 is move-assigned.
    /// </summary>
    internal static unsafe draretix.MessageRecipientList.Entry* MoveAssignMessageRecipientEntry(draretix.MessageRecipientList.Entry* target, draretix.MessageRecipientList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveAssignMessageRecipientPointer((std.MessageRecipientPointer*) ((byte*) target + 4), (std.MessageRecipientPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Move-assigns an existing item entry: the leading word first, then the payload at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageItemList.Entry* MoveAssignMessageItemEntry(draretix.MessageItemList.Entry* target, draretix.MessageItemList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveAssignMessageItemPointer((std.MessageItemPointer*) ((byte*) target + 4), (std.MessageItemPointer*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Move-assigns an existing conversation entry: the leading word first, then the conversation
    /// at offset 4.
    /// </summary>
    internal static unsafe draretix.MessageConversationList.Entry* MoveAssignMessageConversationEntry(draretix.MessageConversationList.Entry* target, draretix.MessageConversationList.Entry* source)
    {
        *(int*) target = *(int*) source;
        MoveAssignMessageConversation((std.NativeMessageConversation*) ((byte*) target + 4), (std.NativeMessageConversation*) ((byte*) source + 4));
        return target;
    }

    /// <summary>
    /// Empty placement delete for the SharedUnitA tag. Each SharedUnit tag has its own delete and
    /// new pair.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, SharedUnitA.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for SharedUnitA. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, SharedUnitA.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for SharedUnitB.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, SharedUnitB.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for SharedUnitB. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, SharedUnitB.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for SharedUnitC.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, SharedUnitC.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for SharedUnitC. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, SharedUnitC.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for SharedUnitD.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, SharedUnitD.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for SharedUnitD. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, SharedUnitD.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for SharedUnitE.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, SharedUnitE.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for SharedUnitE. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, SharedUnitE.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Builds the model storage iterator as a const iterator in place at the same address.
    /// </summary>
    internal static unsafe std.ModelStorageIterator* ConstructModelStorageIterator(std.ModelStorageIterator* iterator, std.NativeModelStorageB* pointer, std._Container_base0* container)
    {
        ConstructModelStorageConstIterator((std.ModelStorageConstIterator*) iterator, pointer, container);
        return iterator;
    }

    /// <summary>
    /// Zeroes both slots. ConstructNativeModelStorageB builds on this routine.
    /// </summary>
    internal static unsafe std.ModelSharedPtrB* ConstructModelSharedPtrB(std.ModelSharedPtrB* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Storage B begins with its shared pointer, so constructing that pointer at the same address
    /// zeroes the two leading words.
    /// </summary>
    internal static unsafe std.NativeModelStorageB* ConstructNativeModelStorageB(std.NativeModelStorageB* storage)
    {
        ConstructModelSharedPtrB((std.ModelSharedPtrB*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes both slots. ConstructNativeModelStorageA builds on this routine.
    /// </summary>
    internal static unsafe std.ModelSharedPtrA* ConstructModelSharedPtrA(std.ModelSharedPtrA* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Zeroes both slots of the model shared pointer C.
    /// </summary>
    internal static unsafe std.ModelSharedPtrC* ConstructModelSharedPtrC(std.ModelSharedPtrC* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Storage A is initialised through its shared pointer constructor at the same address.
    /// </summary>
    internal static unsafe std.NativeModelStorageA* ConstructNativeModelStorageA(std.NativeModelStorageA* storage)
    {
        ConstructModelSharedPtrA((std.ModelSharedPtrA*) storage);
        return storage;
    }

    /// <summary>
    /// Forwards to DestroyRefCount through the _Ref_count_base view.
    /// </summary>
    internal static unsafe void DestroyModelRefCount(std.ModelRefCount* refCount)
    {
        DestroyRefCount((std._Ref_count_base*) refCount);
    }

    /// <summary>
    /// Destroys storage A and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteNativeModelStorageA(std.NativeModelStorageA* storage, uint flags)
    {
        DestroyNativeModelStorageA(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys storage B and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteNativeModelStorageB(std.NativeModelStorageB* storage, uint flags)
    {
        DestroyNativeModelStorageB(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Destroys storage C and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteNativeModelStorageC(std.NativeModelStorageC* storage, uint flags)
    {
        DestroyNativeModelStorageC(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Empty placement delete for the StringUnitA tag.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, StringUnitA.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for StringUnitA. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, StringUnitA.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for StringUnitB.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, StringUnitB.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for StringUnitB. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, StringUnitB.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Builds a managed string from the native one by reading its stored length and passing that
    /// count together with the raw character data to MarshalChars. The conversion is therefore
    /// bounded by the stored length, not by a terminator.
    /// </summary>
    internal static unsafe string ToManagedString(std.NativeCharString* _from_obj)
    {
        uint length = GetStringLength(_from_obj);
        return MarshalChars(GetCharData(_from_obj), length);
    }

    /// <summary>
    /// Helper storage begins with its shared pointer, so constructing that pointer at the same
    /// address zeroes both leading words.
    /// </summary>
    internal static unsafe std.NativeHelperStorage* ConstructHelperStorage(std.NativeHelperStorage* storage)
    {
        ConstructHelperSharedPtr((std.HelperSharedPtr*) storage);
        return storage;
    }

    /// <summary>
    /// Zeroes the words at offsets 0 and 4.
    /// </summary>
    internal static unsafe std.HelperSharedPtr* ConstructHelperSharedPtr(std.HelperSharedPtr* storage)
    {
        *(int*) storage = 0;
        *(int*) ((byte*) storage + 4) = 0;
        return storage;
    }

    /// <summary>
    /// Destroys the helper storage and releases 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteHelperStorage(std.NativeHelperStorage* storage, uint flags)
    {
        DestroyHelperStorage(storage);
        if ((flags & 1u) != 0u)
        {
            delete((void*)storage, 8u);
        }
        return (void*)storage;
    }

    /// <summary>
    /// Empty placement delete for the MessagingHelperUnit tag.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, MessagingHelperUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for MessagingHelperUnit. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, MessagingHelperUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The address is destroyed as a native string at its own start, so tearing down an address
    /// means tearing down that string.
    /// </summary>
    internal static unsafe void DestroyAddress(model.MessagingHelper.Address* address)
    {
        DestroyNativeString((std.NativeString*) address);
    }

    /// <summary>
    /// An address is released as a 28-byte block when bit 0 of flags is set, after DestroyAddress
    /// has run.
    /// </summary>
    internal static unsafe void* DeleteAddress(model.MessagingHelper.Address* address, uint flags)
    {
        DestroyAddress(address);
        if ((flags & 1u) != 0u)
        {
            delete((void*)address, 28u);
        }
        return (void*)address;
    }

    /// <summary>
    /// Empty placement delete for the CallTypeUnit tag.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, CallTypeUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new for CallTypeUnit. It returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, CallTypeUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Maps a view-model call type to the model call type by testing Audio, then Video, then
    /// Conference. Any other value falls through to Chat. Enum.Equals also compares the enum type,
    /// so a value of another enum type maps to Chat even when its number matches. A null t throws
    /// before any comparison. For example, CallTypeEnum.Video fails the first test and passes the
    /// second, so it yields model.CallType.Video.
    /// </summary>
    internal static model.CallType convert(System.Enum t)
    {
        return !t.Equals(kudu.viewModel.CallTypeEnum.Audio) ? !t.Equals(kudu.viewModel.CallTypeEnum.Video) ? !t.Equals(kudu.viewModel.CallTypeEnum.Conference) ? model.CallType.Chat : model.CallType.Conference : model.CallType.Video : model.CallType.Audio;
    }

    /// <summary>
    /// Empty placement delete for the FinalUnit tag. It releases nothing.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, FinalUnit.__clr_placement_new_t tag)
    {
    }
}
