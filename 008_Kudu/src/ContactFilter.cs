/*
 * Decides whether an item is shown in the contact list. Groups and items of other types always
 * pass. A contact is hidden when ContactPanel.HideOffline is set and its status is offline or
 * host-offline. When ContactPanel.SearchText is not empty, the contact passes only if every
 * space-separated search word is a case-insensitive prefix of some word in its display name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu
{
    public class ContactFilter
    {
        public static bool Filter(object item)
        {            
            if (item is ContactGroup)
            {
                return true;
            }
            else if (item is Contact)
            {
                Contact contact = item as Contact;

                if (ContactPanel.HideOffline)
                {
                    if (contact.Presence.Status == PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE || contact.Presence.Status == PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)
                    {
                        return false;
                    }
                }

                // Example: "jo sm" matches "John Smith" because "jo" is a prefix of John and "sm"
                // of Smith. "jo x" fails on "x". A double space yields an empty word, which
                // StartsWith matches against any name word.
                if (ContactPanel.SearchText != "")
                {
                    string[] SearchTextsArray = ContactPanel.SearchText.Split(' ');
                    string[] ContactDisplayNameArray = contact.NameToDisplay.Split(' ');
                    bool filterPassed = false;
                    bool oneTextFilterPassed;
                    
                    foreach (string SearchText in SearchTextsArray)
                    {
                        oneTextFilterPassed = false;

                        foreach (string ContactDisplayName in ContactDisplayNameArray)
                        {
                            // The null culture makes the comparison use the current culture, with
                            // case ignored.
                            if (ContactDisplayName.StartsWith(SearchText, true, null))
                            {
                                oneTextFilterPassed = true;
                                break;
                            }
                        }

                        // The loop stops at the first word with no match, so filterPassed ends
                        // true only if every search word matched.
                        if (filterPassed && !oneTextFilterPassed)
                        {
                            filterPassed = false;
                        }
                        else if(oneTextFilterPassed)
                        {
                            filterPassed = oneTextFilterPassed;
                        }

                        if (filterPassed == false)
                        {
                            break;
                        }
                    }

                    return filterPassed;
                }
            }
            return true;
        }
    }
}
