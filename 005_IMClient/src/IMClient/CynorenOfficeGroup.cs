/*
 * Represents one fixed custom group that the group collection creates for the contact manager. Id,
 * Name and Type are constants, so every instance reports the same identity, and the ContactManager
 * passed in is kept only so it can be returned. Count, enumeration, membership changes and contact
 * lookup throw NotImplementedException, so a caller can read the group's identity but not its
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true)]
    public class CynorenOfficeGroup : IGroup, IContactCollection, System.Collections.IEnumerable, Group
    {
        private ContactManager contactManager;

        public CynorenOfficeGroup(ContactManager cm)
        {
            contactManager = cm;
        }

        public ContactManager ContactManager
        {
            get
            {
                return contactManager;
            }
        }

        public int Count
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// This constant ID is shared by every instance, so comparing groups by Id cannot tell two
        /// of them apart.
        /// </summary>
        public string Id
        {
            get { 
                return "CPMainGroupID";
            }
        }

        public string Name
        {
            get {
                return "Custom Group";
            }
        }

        public GroupType Type
        {
            get {
                return GroupType.ucCustomGroup;
            }
        }

        public AsynchronousOperation AddContact(Contact _contact, [IUnknownConstant] object _groupCallback, object _state)
        {
            throw new NotImplementedException();
        }

        public bool CanInvoke(GroupAction _action, Contact _contact)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws even though the group collection's enumerator yields this group, so a caller can
        /// reach the group but cannot walk its contacts.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }

        public AsynchronousOperation RemoveContact(Contact pContact, [IUnknownConstant] object _groupCallback, object _state)
        {
            throw new NotImplementedException();
        }

        public bool TryGetContact(string _uri, out Contact _value)
        {
            throw new NotImplementedException();
        }
    }
}
