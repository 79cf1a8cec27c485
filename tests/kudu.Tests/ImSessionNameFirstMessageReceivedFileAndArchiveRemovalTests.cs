/*
 * The far end is played through Module1's Raise calls, and each check reads state back from the
 * phone's services or from Module1's archive query. Open subscribes to IMAdded only around one
 * command run and returns the session that event delivered. The file test accepts into a fresh
 * temporary folder and deletes the folder afterwards. The archive test saves one item before
 * querying and one after, then checks that removal reaches both.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Xunit;
using static kudu.Tests.StartedPhone;

namespace kudu.Tests
{
    // An IM session named by its contact, the far end's first message marked first, a received file
    // written where the user chose, and an archive contact removed with all its items, through the
    // services the started phone holds; the stand-in's raisers play the far end.
    public class ImSessionNameFirstMessageReceivedFileAndArchiveRemovalTests
    {
        /// <summary>
        /// Returns the session raised by IMAdded during this one command run, or null if none was
        /// raised. The handler is removed straight away, so later sessions don't overwrite the
        /// result.
        /// </summary>
        static IMSession Open(PhoneService phone, Command<NewImSessionCommandArg> command, string address)
        {
            IMSession session = null;
            IMService.IMAddedDelegate added = s => session = s;
            phone.MyIMService.IMAdded += added;
            command.Execute(new NewImSessionCommandArg(address, true));
            phone.MyIMService.IMAdded -= added;
            return session;
        }

        [Fact]
        public void ASessionOpenedForAListedContactsAddressCarriesTheContactsName()
        {
            PhoneService phone = Phone();
            // Saves a contact that has only a Jid address.
            ContactModifier olga = phone.MyContactService.NewContact;
            olga.DisplayName = "Olga Berg";
            olga.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.JidAddress, "olga@chat.example") });
            olga.SaveCommand.Execute(false);

            // The session opened from that contact's MessageCommand takes the contact's display
            // name rather than its address.
            Assert.Equal("Olga Berg", Open(phone, phone.MyContactService.lookup("olga@chat.example", false).MessageCommand, "olga@chat.example").RemoteDisplayName);
        }

        [Fact]
        public void TheFarEndsFirstMessageIsMarkedFirstAndTheNextIsNot()
        {
            PhoneService phone = Phone();
            List<bool> firsts = new List<bool>();
            // Records the first flag of every received message, across every session added while
            // subscribed.
            IMService.IMAddedDelegate added = s => s.MessageReceived += (x, plain, html, time, first, sender) => firsts.Add(first);
            phone.MyIMService.IMAdded += added;
            // Two messages from Pia: the one that opens the session is marked first, and the next
            // one is not.
            Module1.RaiseIncomingInstantMessage("pia@example.org", "Pia", true, "hi", "hi");
            Module1.RaiseIncomingInstantMessage("pia@example.org", "Pia", true, "there?", "there?");
            phone.MyIMService.IMAdded -= added;

            Assert.Equal(new[] { true, false }, firsts);
        }

        [Fact]
        public void AnAcceptedFileIsWrittenWithTheFarEndsBytesAtTheItemsPathInTheChosenFolder()
        {
            FileTransferService transfers = Phone().MyFileTransferService;
            FileTransferRequest offered = null;
            FileTransferService.FileTransferDelegate heard = request => offered = request;
            transfers.IncomingFileTransfer += heard;
            Module1.RaiseIncomingFileTransfer("uma@example.org", "Uma", "notes.txt");
            transfers.IncomingFileTransfer -= heard;
            // A fresh temporary folder that already holds a one-byte notes.txt, so the final check
            // shows the received file replaces that content instead of appending to it.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "notes.txt"), new byte[] { 9 });

            // Accepting into the folder. The two data chunks are written in order, and the end
            // call finishes the request.
            offered.AcceptCommand.Execute(folder);
            Module1.RaiseFileTransferData("uma@example.org", "notes.txt", new byte[] { 1, 2 });
            Module1.RaiseFileTransferData("uma@example.org", "notes.txt", new byte[] { 3 });
            Module1.RaiseFileTransferEnded("uma@example.org", false);

            Assert.Equal(FileTransferRequest.StateEnum.Finished, offered.State);
            // The item's path is the chosen folder joined with the offered file name.
            Assert.Equal(Path.Combine(folder, "notes.txt"), offered.FileTransferItems[0].FilePath);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(offered.FileTransferItems[0].FilePath));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RemovingAnArchiveContactRemovesEveryItemAlsoOneSavedAfterItWasSelected()
        {
            PhoneService phone = Phone();
            IMSession session = Open(phone, phone.MyIMService.NewIMSessionCommand, "vic@example.org");
            // One item is saved, the archive contact is queried, and a second item is saved after
            // that query.
            session.SaveCommand.Execute("<p>one</p>");
            ArchiveContact archived = phone.MyIMArchiveService.ArchiveContacts.Single(c => c.NameToDisplay == "vic@example.org");
            archived.QueryItemsCommand.Execute();
            session.SaveCommand.Execute("<p>two</p>");

            // Removal deletes both stored items, including the one saved after the query, and a
            // fresh contacts query no longer lists this contact.
            archived.RemoveCommand.Execute();
            phone.MyIMArchiveService.QueryContactsCommand.Execute();

            Assert.Empty(Module1.ArchivedIMConversations("vic@example.org"));
            Assert.DoesNotContain(phone.MyIMArchiveService.ArchiveContacts, c => c.NameToDisplay == "vic@example.org");
        }
    }
}
