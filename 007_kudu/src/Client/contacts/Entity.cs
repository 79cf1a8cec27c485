/*
 * Wraps a native contact entity held through a shared pointer and exposes it to managed code and
 * data binding. The object owns mNativePtr and mNativePropChanged. On dispose or finalization,
 * OnFinalize hands the change handle and then the pointer to mFinalizeHelper and nulls each field.
 * Equality compares what Module1.cxpf returns for the two native pointers, not managed references.
 * FieldDictionary regroups the Fields collection by name on every read. One static delegate, set
 * through SetViewState, is shared by every instance.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using msclr;
using System;
using System.Windows.Markup;

namespace Client.contacts
{
    public partial class Entity : System.ComponentModel.INotifyPropertyChanged, IEntity, kudu.IHasViewState, System.IEquatable<Entity>, System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; returned as is by getNative, copied out by GetNativeRef,
        /// and null once OnFinalize has run.
        /// </summary>
        private unsafe std.EntitySharedPtr* mNativePtr;
        private System.ComponentModel.PropertyChangedEventHandler mPropChanged;
        /// <summary>
        /// Native handle tied to property-change notification; OnFinalize releases it before
        /// mNativePtr.
        /// </summary>
        private unsafe std.EntityChangedHandle* mNativePropChanged;
        /// <summary>
        /// Opaque slot for the view layer; this class stores and returns it unchanged and never
        /// interprets it.
        /// </summary>
        private object mViewState;
        /// <summary>
        /// Static, so one delegate serves every Entity; each SetViewState call replaces the
        /// previous one.
        /// </summary>
        static private SetViewStateDelegate mDelegate;
        private System.Collections.ObjectModel.ObservableCollection<Entity> mEntities;
        private System.Collections.ObjectModel.ObservableCollection<Entity> mParentEntities;
        private System.Collections.ObjectModel.ObservableCollection<Field> mFields;
        private System.Collections.ObjectModel.ObservableCollection<Tag> mTags;
        private System.Collections.ObjectModel.ObservableCollection<PresenceLocator> mPresenceLocators;
        private readonly kudu.FinalizeHelper mFinalizeHelper;


        /// <summary>
        /// The dispose path runs the same release steps as the finalize path.
        /// </summary>
        private void OnDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Each field is nulled right after it is handed over, so a repeated call passes null
        /// rather than the same pointer again.
        /// </summary>
        private unsafe void OnFinalize()
        {
            mFinalizeHelper.PostFinalize010(mNativePropChanged);
            mNativePropChanged = null;
            mFinalizeHelper.PostFinalize011(mNativePtr);
            mNativePtr = null;
        }

        public static void SetViewState(SetViewStateDelegate del)
        {
            mDelegate = del;
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual unsafe bool Equals(Entity ent)
        {
            var _return_value = false;
            var _ent = default(Entity);
            _ent = ent;
            // A null argument is never equal. Otherwise equality rests on the values Module1.cxpf
            // returns for each wrapper's native pointer, not on reference identity.
            if (_ent == null)
                _return_value = false;
            else if (Module1.cxpf((std.EntityBase*)(getNative())) == Module1.cxpf((std.EntityBase*)(_ent.getNative())))
            {
                // KeepAlive stops this wrapper, and so its native pointer, from being finalized
                // before the native comparison above has finished.
                System.GC.KeepAlive(this);
                _return_value = true;
            }
            else
            {
                System.GC.KeepAlive(this);
                _return_value = false;
            }
            return _return_value;
        }

        /// <summary>
        /// Subscribers live in mPropChanged through Delegate.Combine and Delegate.Remove; removing
        /// a handler that was never added leaves the list unchanged.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(mPropChanged, value);
            }
            remove
            {
                mPropChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(mPropChanged, value);
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read, grouping Fields by name in enumeration order. For
        /// example, fields named phone, email, phone give phone → [first, third] and email →
        /// [second]. Editing the returned lists does not change Fields itself.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Field>> FieldDictionary
        {
            get {
                    var output = default(Field);
                    var dictionary = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Field>>);
                    var enumerator = default(System.Collections.Generic.IEnumerator<Field>);
                    output = null;
                    var l = default(System.Collections.Generic.List<Field>);
                    dictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Field>>();
                    enumerator = Fields.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            output = enumerator.Current;
                            // Dictionary keys cannot be null, so a field whose name is null makes
                            // ContainsKey throw.
                            if (dictionary.ContainsKey(output.name))
                                dictionary[output.name].Add(output);
                            else
                            {
                                l = new System.Collections.Generic.List<Field>();
                                l.Add(output);
                                dictionary.Add(output.name, l);
                            }
                        }
                    }
                    finally
                    {
                        // The finally block disposes the enumerator even when a grouping step
                        // throws.
                        var disposable = enumerator;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    var _return_value = dictionary;
                    return _return_value;
                }
        }

        public unsafe bool IsCynorenXEntity
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                    var _return_value = false;
                    // Passes the raw native pointer to Module1.cxvm and returns its answer;
                    // KeepAlive holds the wrapper until that call is done.
                    var isCynorenX = Module1.cxvm(mNativePtr);
                    System.GC.KeepAlive(this);
                    _return_value = isCynorenX;
                    return _return_value;
                }
        }

        public virtual object ViewState
        {
            get {
                    var _return_value = mViewState;
                    return _return_value;
                }
            set {
                    mViewState = value;
                }
        }

        /// <summary>
        /// Returns the owned pointer itself, not a copy, so it is only valid while this wrapper has
        /// not been disposed; after disposal it is null.
        /// </summary>
        internal unsafe std.EntitySharedPtr* getNative()
        {
            var _return_value = mNativePtr;
            return _return_value;
        }
        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.EntitySharedPtr* GetNativeRef(std.EntitySharedPtr* storage)
        {
            return Module1.CopySharedPtr(storage, mNativePtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, OnDispose releases the native handles and mFinalizeHelper is
            // disposed even if that release throws. On the finalizer path only OnFinalize runs.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the runtime no longer finalizes this object, so the
            // release steps do not run a second time.
            System.GC.SuppressFinalize(this);
        }

        static Entity()
        {
        }
        /// <summary>
        /// Values start at 1, so a zero or default value matches no named type.
        /// </summary>
        public enum TypeEnum : int
        {
            Type_PhysicalContact = 1,
            Type_Group = 2,
            Type_LogicalContact = 3,
        }
    }
}
