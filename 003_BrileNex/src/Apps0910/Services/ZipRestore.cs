/*
 * Restores data from a backup archive held in a byte array, opened with the password from
 * ZipBackup. Restore runs the database restore and then the reports restore, each only if its
 * option is set. The database is first extracted to a .tmp file. The live file is then renamed to
 * .del, the .tmp file is moved into place, and the .del file is deleted. If that swap fails after
 * the first rename, the old file is put back. Reports come from the nested zip entry and are
 * extracted into the reports directory.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Services
{
    internal class ZipRestore
    {
        private log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(ZipRestore));

        private Data.RestoreOptions mOptions = null;
        private ZipFile mZipFile = null;

        /// <summary>
        /// The whole archive is kept in memory as a MemoryStream behind the ZipFile.
        /// </summary>
        public ZipRestore(RestoreOptions pOptions, byte[] pData)
        {
            mOptions = pOptions;
            MemoryStream ms = new MemoryStream(pData);
            mZipFile = new ZipFile(ms);
            mZipFile.Password = ZipBackup.cBackupPwd;
        }

        public void Restore()
        {
            if (mOptions.mRestoreTax)
                RestoreTax();
            if (mOptions.mRestoreReports)
                RestoreReports();
        }

        private void Close()
        {
            try
            {
                mZipFile.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// If the archive has no reports entry, nothing happens. Otherwise the inner zip is copied
        /// fully into memory and each entry is written into the reports directory. Existing files
        /// with the same name are overwritten.
        /// </summary>
        private void RestoreReports()
        {
            ZipEntry Reports = mZipFile.GetEntry(ZipBackup.ZipReports);
            if (Reports != null)
            {
                Stream zis = mZipFile.GetInputStream(Reports);
                MemoryStream msRepo = new MemoryStream();
                UtilsGeneral.StreamTransfer(zis, false, msRepo, false);
                ZipFile filesZip = new ZipFile(msRepo);
                Directory.CreateDirectory(ConstantsPath.PathReports);
                // GetFullPath normalises the path, and the trailing separator keeps the prefix
                // test exact. For example, an entry ..\a.txt resolves outside Reports\ and is
                // skipped. A sibling folder such as ReportsOld also fails the test, because it
                // does not start with Reports\.
                string RepoFile = Path.GetFullPath(ConstantsPath.PathReports + Path.DirectorySeparatorChar);
                foreach (ZipEntry entry in filesZip)
                {
                    string TargetFile = Path.GetFullPath(Path.Combine(RepoFile, entry.Name));
                    if (!TargetFile.StartsWith(RepoFile, StringComparison.OrdinalIgnoreCase))
                    {
                        sLogger.Warn("Skipping report entry outside reports directory: " + entry.Name);
                        continue;
                    }
                    FileStream fs = new FileStream(TargetFile, FileMode.Create);
                    Stream istr = filesZip.GetInputStream(entry);
                    UtilsGeneral.StreamTransfer(istr, false, fs, false);
                    fs.Close();
                }
            }

        }

        /// <summary>
        /// ProcessMessage records the step in progress, so the catch blocks can log which step
        /// failed.
        /// </summary>
        private void RestoreTax()
        {
            Stream ostr = null;
            string DBFilePath = ConstantsPath.PathDb + Path.DirectorySeparatorChar + ConstCs.SqlCeDbFileName;
            string TmpFilePath = DBFilePath + ".tmp";
            string DelFilePath = DBFilePath + ".del";
            bool TmpFileSaved = false;
            string ProcessMessage = null;

            try
            {
                // delete old TmpFilePath is existing
                if (File.Exists(TmpFilePath))
                {
                    ProcessMessage = "Could not Delete Temp File";
                    File.Delete(TmpFilePath);
                }
                // get Zipped DB in a temporary File
                ProcessMessage = "Could not get Zip Entry for DB in Zip File";
                // GetEntry returns null when the database entry is missing. The failure then comes
                // from the copy step and is logged with that step's message.
                ZipEntry zEntry = mZipFile.GetEntry(ConstCs.SqlCeDbFileName);

                ProcessMessage = "Could not store New Db in a temporary File";
                // word around to copy zEntry (ZipEntry) to DBFile
                ostr = new FileStream(TmpFilePath, FileMode.Create, FileAccess.Write);
                UtilsGeneral.StreamTransfer(mZipFile.GetInputStream(zEntry), false, ostr, false);
                TmpFileSaved = true;
            }
            catch (Exception ex)
            {
                // Extraction errors are logged and rethrown. TmpFileSaved stays false, so the
                // live database is left as it was.
                sLogger.Error("Error Message: " + ProcessMessage);
                sLogger.Error("Error Restoring DB file: " + TmpFilePath, ex);
                throw;
            }
            finally
            {
                // If the exception came before the temp stream was opened, ostr is null and the
                // swap is skipped.
                if (ostr != null)
                {
                    try
                    {
                        ProcessMessage = "Error Closing Temp File Stream";
                        ostr.Close();

                        if (TmpFileSaved)
                        {
                            bool DBFileRenamed = false;
                            try
                            {
                                // File.Move fails when the destination exists, so a leftover .del
                                // file from an earlier run is removed first.
                                if (File.Exists(DelFilePath))
                                {
                                    ProcessMessage = "Error Deleting old Db File Marked for Delete";
                                    File.Delete(DelFilePath);
                                }
                                ProcessMessage = "Could not mark existing database for deletion";
                                File.Move(DBFilePath, DelFilePath);
                                // DBFileRenamed is true only between the two moves. That is the
                                // window in which no file sits at the live database path.
                                DBFileRenamed = true;
                                ProcessMessage = "Could not convert temporary Db to permanent Db";
                                File.Move(TmpFilePath, DBFilePath);
                                DBFileRenamed = false;
                                ProcessMessage = "Could not delete old Db marked for deletion";
                                // If this delete fails, the new database is already in place and
                                // DBFileRenamed is false, so no rollback happens but the exception
                                // still propagates.
                                File.Delete(DelFilePath);
                            }
                            catch (Exception ex)
                            {
                                sLogger.Error("Error Restoring: " + ProcessMessage, ex);

                                if (DBFileRenamed)
                                {
                                    // The rollback discards the temp copy and moves the old
                                    // database back to its live path.
                                    File.Delete(TmpFilePath);
                                    File.Move(DelFilePath, DBFilePath);
                                }

                                // Swap failures, like extraction failures, reach the caller.
                                throw;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions rethrown by the inner catch pass through here too, so they
                        // are logged a second time before propagating.
                        sLogger.Error("Error Message: " + ProcessMessage, ex);
                        throw;
                    }
                }
            }
        }
    }
}
