/*
 * Links a CSV contact source to the contact service. It answers import and export requests from
 * construction on, and plain sync requests once Init has run. Import and export read or write the
 * file on a new background thread. Their completion is posted back through the dispatcher captured
 * on the requesting thread and ends in SyncComplete, which reports to the source. A plain sync
 * touches no file and reports at once.
 */
using System;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using kudu;
using System.Threading;

namespace MeltaFen.ExternalContactFactories
{
	public class ContactFactoryCSV
	{
		private DbContactSource mContactSource = null;

		/// <summary>
		/// Looked up on first use and then cached. The constructor is that first use, so the lookup
		/// happens when the factory is created.
		/// </summary>
		private DbContactSource ContactSource
		{
			get
			{
				if (mContactSource == null)
				{
					mContactSource = StartupService.Instance.MyPhoneService.MyContactService.getContactSource(ContactService.ContactFactorySourceEnum.CSV);
				}

				return mContactSource;
			}
		}

		bool mInitialized = false;

		/// <summary>
		/// These handlers are attached at construction, so imports and exports are answered even
		/// before Init runs.
		/// </summary>
		public ContactFactoryCSV()
		{
			ContactSource.DoExportSync += new DoExportSyncDelegate(ContactSource_DoExportSync);
			ContactSource.DoImportSync += new DoImportSyncDelegate(ContactSource_DoImportSync);
		}

		/// <summary>
		/// Starts answering the source's sync requests, as the Outlook factory's Init does; later
		/// calls change nothing.
		/// </summary>
		public void Init()
		{
			// The flag stops DoSync being attached twice, which would report each sync request
			// twice.
			if (!mInitialized)
			{
				ContactSource.DoSync += new DoSyncDelegate(ContactSource_DoSync);
				mInitialized = true;
			}
		}

		public void Close()
		{
		}

		/// <summary>
		/// The source's contacts that hold the address. As in the Outlook factory, the search
		/// index matches an address by its user part, whatever ignoreDomain says.
		/// </summary>
		public Collection<DbContact> MatchContacts(string address, bool ignoreDomain)
		{
			return Utilities.MatchContacts(ContactSource, address);
		}

		/// <summary>
		/// Nothing is read or written here. Start and completion are reported back to back on the
		/// calling thread with the source's current count: with 40 contacts it reports 40.
		/// </summary>
		private void ContactSource_DoSync()
		{
			ContactSource.SyncStarted(true);

			ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED, ContactSource.Contacts.Count);
		}

		private void ContactSource_DoImportSync(ImportContactsCommandArg.FormatEnum format, string src, string extraParam, bool forcePresenceSubscription, bool forceNoPresenceSubscription, bool eraseExistingContacts)
		{
			try
			{
				// Any format other than CSV returns without reporting a start or a completion.
				switch (format)
				{
					case ImportContactsCommandArg.FormatEnum.CSV:
						break;

					default:
						return;
				}

				// Captured here on the requesting thread; inside the worker, CurrentDispatcher
				// would give the worker's own dispatcher instead.
				System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

				ThreadStart threadStart =
					new ThreadStart(
						delegate
						{
							try
							{
								ContactSource.SyncStarted(true);
								CSVReaderWriter csvReaderWriter = new CSVReaderWriter();
								csvReaderWriter.DoRead(src);

								foreach (DbContact dbContact in csvReaderWriter.Contacts)
								{
									// When both flags are set, forcePresenceSubscription wins.
									// When neither is set, each contact keeps the subscription
									// value read from the file.
									if (forcePresenceSubscription)
										dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, true);
									else if (forceNoPresenceSubscription)
										dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, false);
								}

								// Existing contacts are erased only after the file has been read,
								// so a read failure jumps to the catch before anything is erased;
								// the contacts read join the source after that.
								if (eraseExistingContacts)
								{
									Utilities.EraseExistingContacts(ContactSource);
								}
								Utilities.AddContacts(ContactSource, csvReaderWriter.Contacts);

								// Completion is posted to the captured dispatcher's thread, so
								// the source reports it on the thread that started the import.
								Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_OPERATION_COMPLETED_SUCCESSFULLY, csvReaderWriter.Contacts.Count);
							}
							catch (Exception exx)
							{
								// A failure reports 0 contacts, even when it comes after the
								// existing contacts were already erased.
								Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0);
							}
						});

				Thread thread = new Thread(threadStart);
				thread.Start();
			}
			catch (Exception ex)
			{
				ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0);
			}
		}

		private void ContactSource_DoExportSync(ExportContactsCommandArg.FormatEnum format, string dest, string extraParam)
		{
			try
			{
				// All three CSV formats go to the same writer; neither the format nor extraParam
				// is passed to it.
				switch (format)
				{
					case ExportContactsCommandArg.FormatEnum.Csv:
					case ExportContactsCommandArg.FormatEnum.OutlookCSV:
					case ExportContactsCommandArg.FormatEnum.GoogleCSV:
						break;

					default:
						return;
				}

				System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

				ThreadStart threadStart =
					new ThreadStart(
						delegate
						{
							try
							{
								// The collection is taken before the sync starts, and its count is
								// the one reported on success.
								ReadOnlyCollection<DbContact> contacts = ContactSource.Contacts;
								ContactSource.SyncStarted(true);
								CSVReaderWriter csvReaderWriter = new CSVReaderWriter();
								foreach (DbContact dbContact in contacts)
								{
									csvReaderWriter.AddContact(dbContact);
								}
								csvReaderWriter.DoWrite(dest);

								Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_COMPLETED, contacts.Count);
							}
							catch (Exception exx)
							{
								// Unlike the import, an export failure reports the source's
								// current contact count rather than 0.
								Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count);
							}
						});

				Thread thread = new Thread(threadStart);
				thread.Start();
			}
			catch (Exception ex)
			{
				ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count);
			}

		}

		/// <summary>
		/// Passed to PostSyncComplete as the callback, so it runs on the captured dispatcher's
		/// thread.
		/// </summary>
		private void SyncComplete(DbContactSource.SyncStatusCodeEnum status, int nContacts)
		{
			ContactSource.SyncComplete(status, nContacts);
		}
	}
}
