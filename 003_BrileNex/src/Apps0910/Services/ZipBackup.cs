/*
 * Writes a password-protected zip archive to a backup directory. The static constructor builds the
 * password and makes sure the directory exists. Each instance opens its output file as soon as it
 * is constructed. BackupAll adds the database file, a nested zip of the reports directory, or
 * both, and then finishes and closes the archive. The public DataBackup and ReportsBackup methods
 * only work before FinishBackup has closed the stream.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Services
{
    internal class ZipBackup
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(ZipBackup));


        /// <summary>
        /// ZipRestore opens archives with this same value, so a restore needs the same
        /// ConstantsYears.YearShort as the backup that wrote the archive.
        /// </summary>
        internal static readonly string cBackupPwd;
        static ZipBackup()
        {
            cBackupPwd = "BACKUP_PASSWORD_PLACEHOLDER" + BrileNex.Apps0910.Library.ConstantsYears.YearShort;
            BackupDir = null;

            // Any exception here is swallowed. The error then appears later, when the instance
            // constructor builds BkFilename and opens the file.
            try
            {
                BackupDir = new DirectoryInfo(ConstantsPath.PathBackup);
                if (!BackupDir.Exists)
                {
                    Directory.CreateDirectory(BackupDir.FullName);
                    // Refresh updates the cached Exists state of the DirectoryInfo after the
                    // directory is created.
                    BackupDir.Refresh();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this null
        /// initializer cannot overwrite the directory assigned above.
        /// </summary>
        private static DirectoryInfo BackupDir = null;

        private BackupOptions mOptions = null;
        /// <summary>
        /// The archive stream owned by this instance. It is opened in the constructor and closed
        /// only by FinishBackup.
        /// </summary>
        private ZipOutputStream zos = null;


        /// <summary>
        /// ZipRestore looks up the nested reports zip under this entry name.
        /// </summary>
        public static readonly string ZipReports = "reports";

        public ZipBackup(BackupOptions pOptions)
        {
            mOptions = pOptions;

            // FileMode.Create overwrites any existing file with the same name. The password is set
            // before any entry is added, so every entry is encrypted.
            zos = new ZipOutputStream(new FileStream(BkFilename, FileMode.Create));
            zos.Password = cBackupPwd;
            zos.SetLevel(9);
        }

        /// <summary>
        /// For example, a backup directory Backup and the option filename b.zip give Backup +
        /// separator + b.zip.
        /// </summary>
        public string BkFilename
        {
            get { return (BackupDir.FullName + Path.DirectorySeparatorChar + mOptions.Filename); }
        }

        public void BackupAll()
        {
            if (mOptions.Data)
                DataBackup();
            if (mOptions.Reports)
                ReportsBackup();

            FinishBackup();
        }

        /// <summary>
        /// Only the top-level files of the reports directory are included, because GetFiles is not
        /// recursive. They go into an unencrypted inner zip held in memory, which is then stored as
        /// one entry in the outer encrypted archive. If the directory is missing or empty, no entry
        /// is written.
        /// </summary>
        public void ReportsBackup()
        {
            if (Directory.Exists(ConstantsPath.PathReports))
            {
                string[] fileNames = Directory.GetFiles(ConstantsPath.PathReports);
                if (fileNames.Length > 0)
                {
                    MemoryStream msReports = new MemoryStream();
                    ZipOutputStream zosReports = new ZipOutputStream(msReports);
                    zosReports.SetLevel(9);

                    foreach (string filename in fileNames)
                        PutInZipFile(zosReports, filename, false, false);

                    // Finish writes the inner central directory. The position is rewound so the
                    // copy starts at byte 0.
                    zosReports.Finish();
                    msReports.Position = 0;
                    PutStreamInZipFile(zos, ZipReports, msReports);
                    zosReports.Close();
                }
            }
            else
                sLogger.Debug("reports directory not found");
        }
        public void DataBackup()
        {
            Stream fs = null;
            string sFile = ConstantsPath.PathDb + Path.DirectorySeparatorChar + ConstCs.SqlCeDbFileName;

            // A failure is logged and rethrown, so the caller learns the archive lacks the database
            // entry.
            try
            {
                // The entry is not closed explicitly here. SharpZipLib closes it on the next
                // PutNextEntry or on Finish.
                ZipEntry ze = new ZipEntry(ConstCs.SqlCeDbFileName);
                zos.PutNextEntry(ze);
                fs = new FileStream(sFile, FileMode.Open, FileAccess.Read);
                BrileNex.Apps0910.Library.UtilsGeneral.StreamTransfer(fs, false, zos, false);
            }
            catch (Exception ex)
            {
                sLogger.Error("Error Taking Backup of DB file: " + sFile, ex);
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    // Errors on close are ignored so that they cannot replace an exception already
                    // being rethrown.
                    try
                    {
                        fs.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void FinishBackup()
        {
            // Finish writes the central directory. Close also closes the underlying FileStream.
            zos.Finish();
            zos.Close();
        }

        /// <summary>
        /// The entry is named by the file name without its directory. ReportsBackup passes false
        /// for both flags.
        /// </summary>
        private void PutInZipFile(ZipOutputStream zos, string fname, bool closeZipFile, bool deleteSourceFile)
        {
            FileInfo fi = new FileInfo(fname);
            FileStream fs = File.OpenRead(fname);
            PutStreamInZipFile(zos, fi.Name, fs);

            if (closeZipFile)
            {
                zos.Finish();
                zos.Close();
            }

            if (deleteSourceFile)
                File.Delete(fname);
        }
        /// <summary>
        /// The copy starts at the source's current position. The source stream is closed
        /// afterwards, so callers must not reuse it.
        /// </summary>
        private void PutStreamInZipFile(ZipOutputStream zos, string fname, Stream fs)
        {
            ZipEntry ze = new ZipEntry(fname);

            zos.PutNextEntry(ze);
            BrileNex.Apps0910.Library.UtilsGeneral.StreamTransfer(fs, false, zos, false);
            zos.CloseEntry();
            fs.Close();
        }
    }
}
