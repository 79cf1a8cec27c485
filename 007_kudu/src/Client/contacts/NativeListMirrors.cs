/*
 * Mirrors lists kept by the native contact layer as observable collections. The native side calls
 * a subclass's onCollectionChanged with a pointer to its change set. That call goes through
 * OnNativeListChanged, which raises one Reset notification. Bound views then read the whole
 * collection again instead of applying single-item changes.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Client.contacts
{
    /// <summary>
    /// The managed side of a native contact-layer list: the native observer holds it through a
    /// gcroot and reports each change of the list here. Views bound to it are told to read it again.
    /// </summary>
    public abstract class NativeListMirror<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Shared by every mirror, so each native change reaches listeners the same way, whatever
        /// its kind.
        /// </summary>
        protected void OnNativeListChanged()
        {
            // A Reset carries no items or indexes, so it is valid for any native change; a
            // listener that kept indexes must rebuild them from the current contents.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// The only mirror with a public type and a typed element; the other mirrors here are internal
    /// and hold object.
    /// </summary>
    public class MessageConversationCollection : NativeListMirror<kudu.viewModel.MessageConversationModel>
    {
        /// <summary>
        /// Raises the reset synchronously, so handlers run on whichever thread the native side
        /// reports from.
        /// </summary>
        internal unsafe void onCollectionChanged(std.MessageConversationChangeSet* itms)
        {
            OnNativeListChanged();
        }
    }

    /// <summary>
    /// This mirror and the ones after it differ only in the native change-set type they accept;
    /// each answers with the same reset.
    /// </summary>
    internal sealed class frk : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fgb* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class fro : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fsa* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class frp : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fsd* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class fxp : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fxx* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class gbi : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.gbt* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class gfq : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.ggu* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class gmh : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.eph* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class goe : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.gol* itms)
        {
            OnNativeListChanged();
        }
    }

    /// <summary>
    /// Accepts the same change-set type as frk; only the receiving mirror differs.
    /// </summary>
    internal sealed class ffu : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fgb* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class fjv : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fkf* itms)
        {
            OnNativeListChanged();
        }
    }

    internal sealed class fjy : NativeListMirror<object>
    {
        internal unsafe void onCollectionChanged(std.fkj* itms)
        {
            OnNativeListChanged();
        }
    }

    // View-model contracts of the join-conversation and conference-scheduling models; the
    // implementers add nothing to them.
    internal interface cwz
    {
    }

    internal interface exl
    {
    }

    internal interface exo
    {
    }

    internal interface fai
    {
    }
}
