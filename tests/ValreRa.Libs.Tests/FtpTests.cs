/*
 * Checks FTP command and reply bookkeeping: FtpCommand finds the FtpCodeMsg for a reply code or
 * returns null, FtpCodeMsg formats itself as code, message and detail, and FtpFileInfo keeps its
 * own copy of the listing it is given.
 */
using System.Collections.Generic;
using ValreRa.FTP;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class FtpTests
    {
        [Fact]
        public void CommandFindsItsReplyAndFileEntryKeepsItsListing()
        {
            FtpCodeMsg done = new FtpCodeMsg("226", "Closing data connection", "Transfer complete");
            FtpCommand retr = new FtpCommand("RETR", "Retrieve", new[] { new FtpCodeMsg("150", "150"), done });
            Assert.Same(done, retr.GetDetailByCode("226"));
            Assert.Null(retr.GetDetailByCode("550"));
            Assert.Equal("[226]:[Closing data connection]:(Transfer complete)", done.toString());

            List<FtpFileInfo> listing = new List<FtpFileInfo> { new FtpFileInfo() };
            FtpFileInfo folder = new FtpFileInfo("log", FtpFileType.Folder, 0, "data/log", FtpRemoteDirOption.Relatively, listing);
            // Clearing the passed list afterwards must not empty FileList, so the constructor has
            // to copy the entries.
            listing.Clear();
            Assert.Single(folder.FileList);
            // A default FtpFileInfo has file type All and path type Absolutely.
            Assert.Equal(FtpFileType.All, folder.FileList[0].FileType);
            Assert.Equal(FtpRemoteDirOption.Absolutely, folder.FileList[0].FilePathType);
        }
    }
}
