/*
 * Keeps the favorites list in two structures: a Dictionary keyed by contact Id for lookup, and an
 * ObservableCollection that outside code sees only through a read-only wrapper, so it can observe
 * changes but not make them. RefreshFavorite removes and re-adds a known entry so observers are
 * notified of it again. The class also owns several native holders and disposes them in a fixed
 * chain.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;


namespace kudu
{
    /// <summary>
    /// Manages a list of favorites --> a special category in the Directory
    /// </summary>
    public class FavoritesService : PropertyImplementation
    {
        #region Events

        public delegate void FavoriteEventDelegate();

        /// <summary>
        /// Indicates that a contact will be updated (added/deleted/updated)
        /// </summary>
        public event FavoriteEventDelegate PreFavoriteUpdated;
        protected void raise_PreFavoriteUpdated()
        {
            FavoriteEventDelegate del = null;

            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null to invoke.
            del = PreFavoriteUpdated;

            if (del != null)
            {
                del();
            }
        }

        /// <summary>
        /// Indicates that a contact has been updated (added/deleted/updated)
        /// </summary>
        public event FavoriteEventDelegate FavoriteUpdated;
        protected void raise_FavoriteUpdated()
        {
            FavoriteEventDelegate del = null;

            del = FavoriteUpdated;

            if (del != null)
            {
                del();
            }
        }

        public event FavoriteEventDelegate AllFavoritesRemoved;
        protected void raise_AllFavoritesRemoved()
        {
            FavoriteEventDelegate del = null;

            del = AllFavoritesRemoved;

            if (del != null)
            {
                del();
            }
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Returns the list of favorites
        /// </summary> 
        public ReadOnlyObservableCollection<IFavoriteItem> Favorites
        {
            // The wrapper views _favoritesContainer directly, so it shows every Add and Remove
            // made there, including the remove and re-add in RefreshFavorite.
            get { return _rFavorites; }
        }

        /// <summary>
        /// Refreshes a single favorite item in the favorites list
        /// </summary>
        /// <param name="favorite"></param>
        /// <returns></returns>
        public bool RefreshFavorite(IFavoriteItem favorite)
        {
            Contact conn = null;

            // The cast throws InvalidCastException for a non-Contact item. The lookup goes by Id,
            // so it is the stored Contact that is read and moved, not necessarily the instance
            // passed in.
            Contact newfav = (Contact)favorite;
            if (!_favorites.ContainsKey(newfav.Id))
                return false;

            conn = _favorites[newfav.Id];
            bool selected = conn.IsSelected;

            // Remove then Add raises a Remove notification followed by an Add notification and
            // moves the entry to the end of the collection. If the stored Contact is not in the
            // collection, Remove returns false and nothing is added.
            if (_favoritesContainer.Remove(conn))
                _favoritesContainer.Add(conn);
            // Returns false both for an unknown Id and for a known contact that is not selected.
            return selected;
        }
        #endregion

        #region Private Data and Methods (access data with public getters).
        private delegate void CleanupCallback();
        private unsafe delegate void NativePointerHandler(NativeValueM* p0);
        private unsafe delegate void NativePointerCallback(NativeValueM* p0);
        private unsafe delegate void NativePointerAction(NativeValueM* p0);

        private CleanupCallback _cleanupCallback;
        private readonly NativeBufferHolder3 _protocol;
        private NativePointerCallback _pointerCallback;
        private readonly NativeSessionHolder _msgruntime;
        private NativePointerHandler _pointerHandler;
        private readonly NativeSessionHolder _timer;
        private NativePointerAction _pointerAction;
        private readonly NativeSessionHolder _favoritesNotSavedTimer;
        private readonly NativeStreamHolder4 _appExitTimer;
        private ObservableCollection<IFavoriteItem> _favoritesContainer;
        private ReadOnlyObservableCollection<IFavoriteItem> _rFavorites;
        /// <summary>
        /// Maps contact Id to the Contact stored in _favoritesContainer. RefreshFavorite looks an
        /// Id up here, then removes that same object from the container.
        /// </summary>
        private Dictionary<string, Contact> _favorites;

        internal FavoritesService()
        {
            _favoritesContainer = new ObservableCollection<IFavoriteItem>();
            // The wrapper is bound to this one container instance, so the list must be changed in
            // place, never replaced, or Favorites stops reflecting it.
            _rFavorites = new ReadOnlyObservableCollection<IFavoriteItem>(_favoritesContainer);
            _favorites = new Dictionary<string, Contact>();
        }

        private void removeEventFilter()
        {
        }
        private void lastExit()
        {
        }
        #endregion


        /// <summary>
        /// On the disposing path, each step sits in the finally block of the step before, so an
        /// exception in one step still lets every later step run. The order is removeEventFilter,
        /// the base class, _appExitTimer, _favoritesNotSavedTimer, _timer, _msgruntime and finally
        /// _protocol.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.removeEventFilter();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            this._appExitTimer.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                this._favoritesNotSavedTimer.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    this._timer.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        this._msgruntime.Dispose();
                                    }
                                    finally
                                    {
                                        this._protocol.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The non-disposing path touches none of the holder fields. It runs lastExit, then
                // the base Dispose with false.
                try
                {
                    this.lastExit();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
