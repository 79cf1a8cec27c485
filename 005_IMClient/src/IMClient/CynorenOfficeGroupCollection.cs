using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using Microsoft.Office.Uc;

namespace IMClient
{
    /// <summary>
    /// Group collection that is its own enumerator. It reports Count 0, yet MoveNext yields exactly
    /// one step with Current set to the single group. Callers that trust Count see no groups, while
    /// a foreach sees that single group.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class CynorenOfficeGroupCollection : IGroupCollection, IEnumerable, GroupCollection, IEnumerator
    {
        private CynorenOfficeGroup mGroup;
        private int mIndex;

        public CynorenOfficeGroupCollection(ContactManager cm)
        {
            mGroup = new CynorenOfficeGroup(cm);
            mIndex = 0;
        }

        public Group this[int _index]
        {
            get
            {
                return null;
            }
        }
 
        public int Count
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns this, so enumerations share one position. Because of that, a second pass sees
        /// nothing until Reset is called.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this;
        }

        public GroupCollection GetGroupsByType(GroupType _groupType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns 0 for any argument, including groups not in the collection.
        /// </summary>
        public int IndexOf(Group _group)
        {
            return 0;
        }

        public object Current
        {
            get { return mGroup; }
        }

        /// <summary>
        /// True only on the first call after construction or Reset.
        /// </summary>
        public bool MoveNext()
        {
            if (mIndex == 0)
            {
                mIndex++;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Reset()
        {
            mIndex = 0;
        }

        public bool TryGetGroup(string _groupName, out Group _value)
        {
            throw new NotImplementedException();
        }
    }
}
