/*
 * Exercises the objects the IM provider hands Office: the contact-information dictionary, the
 * contact, endpoints, integration settings, the group collection, the photo stream wrapper and the
 * async operation. Most tests build a dictionary from fixed name, phone and address values, push a
 * presence or capability change into it, and read the result back. Where a value can be read
 * several ways (the indexer, GetValueAt, or the parallel Keys and Values arrays), the tests check
 * that all of them agree. The event test attaches two handlers by reflection, one of which throws,
 * and checks that the recording handler still sees the change. The photo test allocates an
 * unmanaged int for the bytes-read count and frees it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Client.contacts;
using IMClient;
using Microsoft.Office.Uc;
using Xunit;

namespace IMClient.Tests
{
    // What the IM provider hands Office about a contact: availability, addresses, endpoints,
    // settings, groups and the photo stream, as Office reads them over COM.
    public class IMClientTests
    {
        /// <summary>
        /// Each test gets a fresh dictionary, so presence and capability state set by one test
        /// never reaches another.
        /// </summary>
        static CynorenOfficeContactInformationDictionary Info()
        {
            return new CynorenOfficeContactInformationDictionary("Ann", "Lee", "5550100199", "ann@example.com");
        }

        [Fact]
        public void ContactPresenceIsGivenToOfficeAsItsAvailability()
        {
            var info = Info();
            // Busy with an activity text: both the availability key and the activity key must
            // reflect it, and every capability detail must carry the same availability as an int.
            info.UpdatePresenceInfo(PresenceData.StatusEnum.Busy, "in a meeting");

            Assert.Equal(ContactAvailability.ucAvailabilityBusy, info[ContactInformationType.ucPresenceAvailability]);
            Assert.Equal("in a meeting", info[ContactInformationType.ucPresenceActivity]);
            var details = (CynorenOfficePresenceCapability[])info[ContactInformationType.ucPresenceCapabilityDetails];
            Assert.All(details, d => Assert.Equal((int)ContactAvailability.ucAvailabilityBusy, d.Availability));
        }

        [Fact]
        public void AStatusWithoutAnOfficeAvailabilityDropsThePreviousOne()
        {
            var info = Info();
            info.UpdatePresenceInfo(PresenceData.StatusEnum.Busy);
            // The second update replaces the first rather than merging with it. OnThePhone is
            // expected to read back as ucAvailabilityNone, so the Busy value must not survive.
            info.UpdatePresenceInfo(PresenceData.StatusEnum.OnThePhone);
            Assert.Equal(ContactAvailability.ucAvailabilityNone, info[ContactInformationType.ucPresenceAvailability]);
        }

        [Fact]
        public void WithoutCallingOrMessagingTheirAddressesAreWithheldEverywhereOfficeReads()
        {
            var info = Info();
            // With the first flag false and the other two true, the contact endpoints must come
            // back empty while the instant-message addresses stay.
            info.UpdateCapabilities(false, true, true);
            // Checked through all three read paths: the indexer, GetValueAt with the enum's int
            // value, and Values at the key's position in Keys. Each path must honour the
            // withholding.
            Assert.Empty((Array)info[ContactInformationType.ucPresenceContactEndpoints]);
            Assert.Empty((Array)info.GetValueAt((int)ContactInformationType.ucPresenceContactEndpoints));
            Assert.Empty((Array)info.Values[Array.IndexOf(info.Keys, ContactInformationType.ucPresenceContactEndpoints)]);
            Assert.NotEmpty((Array)info[ContactInformationType.ucPresenceInstantMessageAddresses]);
            // The detail at index 1 is taken as the call detail. While the first flag is off it is
            // expected to carry 18500 and to have CanCapture false.
            var callDetail = ((CynorenOfficePresenceCapability[])info[ContactInformationType.ucPresenceCapabilityDetails])[1];
            Assert.Equal(18500, callDetail.Availability);
            Assert.False(callDetail.CanCapture);

            // Flipping the flags swaps which list is empty, which shows the withholding is
            // recomputed on each call rather than accumulated.
            info.UpdateCapabilities(true, false, true);
            Assert.Empty((Array)info[ContactInformationType.ucPresenceInstantMessageAddresses]);
            Assert.Empty((Array)info.GetValueAt((int)ContactInformationType.ucPresenceInstantMessageAddresses));
            Assert.NotEmpty((Array)info[ContactInformationType.ucPresenceContactEndpoints]);
        }

        [Fact]
        public void ANewStatusKeepsTheWithheldAddressesWithheld()
        {
            var info = Info();
            info.UpdateCapabilities(false, true, true);
            // A later presence update must not rebuild the endpoint list from the stored
            // addresses.
            info.UpdatePresenceInfo(PresenceData.StatusEnum.Available);
            Assert.Empty((Array)info[ContactInformationType.ucPresenceContactEndpoints]);
        }

        [Fact]
        public void OfficeGetsTheValuesItAsksForInItsOrder()
        {
            var contact = new CynorenOfficeContact(new CynorenOfficeContactManager(), "sip:ann@example.com");
            // ucPresenceContactType is asked for twice, so the batch must keep duplicates and
            // order rather than collapsing them into a set: three keys in, three values out.
            var asked = new[] { ContactInformationType.ucPresenceContactType, ContactInformationType.ucPresenceAvailability, ContactInformationType.ucPresenceContactType };

            var batch = (CynorenOfficeContactInformationDictionary)contact.BatchGetContactInformation(asked);

            Assert.Equal(asked, batch.Keys);
            // Values line up position by position with the keys asked for. No presence was set, so
            // availability reads as ucAvailabilityNone.
            Assert.Equal(new object[] { ContactType.ucContactPresentityPerson, ContactAvailability.ucAvailabilityNone, ContactType.ucContactPresentityPerson }, batch.Values);
        }

        // The interop's event delegates are embedded types (UCMA16.cs), so Office's side of the
        // event is attached the way COM attaches it: by the event's own delegate type.
        class OfficeSide
        {
            /// <summary>
            /// Record fills this from the last event. It stays null if no event arrives.
            /// </summary>
            public ContactInformationType[] Changed;
            public void Record(Contact source, ContactInformationChangedEventData data) { Changed = ((CynorenOfficeContactInfoChangedEventData)data).ChangedContactInformation; }
            /// <summary>
            /// Attached after Record. If its exception escaped, the UpdateCapabilities call in the
            /// test would throw and the test would fail.
            /// </summary>
            public void Fail(Contact source, ContactInformationChangedEventData data) { throw new InvalidOperationException("Office went away"); }
        }

        static void Attach(CynorenOfficeContact contact, object target, string method)
        {
            var ev = typeof(CynorenOfficeContact).GetEvent("OnContactInformationChanged");
            // CreateDelegate builds a delegate of the event's own handler type bound to the named
            // method, so the method's signature must match that delegate exactly or the call
            // throws.
            ev.AddEventHandler(contact, Delegate.CreateDelegate(ev.EventHandlerType, target, method));
        }

        [Fact]
        public void AChangeIsReportedToOfficeAndAFailingOfficeHandlerStaysOutside()
        {
            var contact = new CynorenOfficeContact(new CynorenOfficeContactManager(), "sip:ann@example.com");
            var office = new OfficeSide();
            Attach(contact, office, "Record");
            Attach(contact, office, "Fail");

            contact.UpdateCapabilities(true, true, true);

            Assert.Contains(ContactInformationType.ucPresenceCapabilities, office.Changed);
        }

        [Fact]
        public void PhoneEndpointsAreGivenToOfficeAsTelUris()
        {
            // A plain number on a phone endpoint becomes a tel: URI with ";phone-context=ca"
            // appended: "5550100" gives "tel:5550100;phone-context=ca". A value that already
            // starts with tel: is kept as it is, and a Lync endpoint's SIP URI passes through
            // unchanged.
            Assert.Equal("tel:5550100;phone-context=ca", new CynorenOfficeContactEndpoint("Work", ContactEndpointType.ucContactEndpointTypeWorkPhone, "5550100").Uri);
            Assert.Equal("tel:+15550100", new CynorenOfficeContactEndpoint("Work", ContactEndpointType.ucContactEndpointTypeMobilePhone, "tel:+15550100").Uri);
            Assert.Equal("sip:ann@example.com", new CynorenOfficeContactEndpoint("Ann", ContactEndpointType.ucContactEndpointTypeLync, "sip:ann@example.com").Uri);
        }

        [Fact]
        public void EverySettingKeyReadsTheValueAtItsPosition()
        {
            var endpoint = new CynorenOfficeContactEndpoint("Ann", ContactEndpointType.ucContactEndpointTypeLync, "sip:ann@example.com");
            var settings = new CynorenOfficeIntegrationContactSettings("entry-1", endpoint);

            // Keys and Values are parallel arrays. Every key must be found by ContainsKey and must
            // index to the value at its own position.
            Assert.Equal(settings.Count, settings.Keys.Length);
            for (int i = 0; i < settings.Keys.Length; i++)
            {
                Assert.True(settings.ContainsKey(settings.Keys[i]));
                Assert.Equal(settings.Values[i], settings[settings.Keys[i]]);
            }
        }

        [Fact]
        public void TheGroupCollectionShowsOneEntryPerPassUntilReset()
        {
            var groups = (CynorenOfficeGroupCollection)new CynorenOfficeContactManager().Groups;

            // The collection's enumeration position is shared state. The first pass yields the one
            // group, a second pass without Reset yields nothing, and Reset rewinds it.
            Assert.IsType<CynorenOfficeGroup>(Assert.Single(groups.Cast<object>()));
            Assert.Empty(groups.Cast<object>());
            groups.Reset();
            Assert.Single(groups.Cast<object>());
        }

        [Fact]
        public void APhotoIsReadOnFromWhereTheLastReadOrSeekLeftIt()
        {
            var photo = new StreamWrapper(new MemoryStream(new byte[] { 1, 2, 3 }));
            // Four bytes of unmanaged memory receive the bytes-read count as an Int32, the way a
            // COM stream reports it.
            IntPtr read = Marshal.AllocHGlobal(4);
            try
            {
                var buffer = new byte[2];
                photo.Read(buffer, 2, read);
                photo.Read(buffer, 2, read);
                // The stream holds 1, 2, 3. The first read fills the buffer with 1, 2. The second
                // read gets only the remaining 3 into buffer[0] and leaves buffer[1] as 2, giving
                // {3, 2} and a count of 1.
                Assert.Equal(new byte[] { 3, 2 }, buffer);
                Assert.Equal(1, Marshal.ReadInt32(read));

                // Seeks to offset 0 from origin 0, the start in COM's IStream numbering. It passes
                // null pointers for the new position and, in the next Read, for the count, and
                // both calls must accept them.
                photo.Seek(0, 0, IntPtr.Zero);
                photo.Read(buffer, 2, IntPtr.Zero);
                Assert.Equal(new byte[] { 1, 2 }, buffer);
            }
            finally
            {
                // The unmanaged count is freed even if an assertion fails.
                Marshal.FreeHGlobal(read);
            }
        }

        [Fact]
        public void AnOperationReportsItsOutcomeOnlyOnceCompleted()
        {
            // StatusCode is 0 until IsCompleted is set. After that it follows IsSucceeded at each
            // read: 30 while it is true, 31 once it turns false.
            var op = new CynorenOfficeAsyncOp { IsSucceeded = true };
            Assert.Equal(0, op.StatusCode);
            op.IsCompleted = true;
            Assert.Equal(30, op.StatusCode);
            op.IsSucceeded = false;
            Assert.Equal(31, op.StatusCode);
        }
    }
}
