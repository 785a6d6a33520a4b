/*
 * Settles the server's license once, at construction. It first makes sure the license tables
 * exist. A license file on disk takes precedence: if it is valid, its text replaces the stored
 * DbLicense row and the file is deleted. Otherwise the stored row is read. If neither yields a
 * license, LicensedClient.UserLicense is used. While the license stays invalid, each construction
 * decrements the stored Count, and InvalidLicCount reports it.
 */
using System;

using log4net;

using tattva2.sql;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.License0910.Data;

using System.IO;

namespace BrileNex.Apps0910.Services {
	internal class SrvDbLicense : SrvLicense {
		private ILog sLogger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
		private LicensedClient mLicenseData = null;

		private int mInvalidLicCount = 0;

		public SrvDbLicense(SrvPersistence pDb)
			: base() {
			this.ResolveLicenseFile(pDb);
		}

		private void ResolveLicenseFile(SrvPersistence pDb) {
			// The schema check runs on its own executor and is committed before the second
			// executor reads or writes DbLicense.
			using (iExecutor exe = pDb.GetExe()) {
				sLogger.Debug(".. creating license schema");
				IntegrityEvents events = new IntegrityEvents();
				events.TableCreateBefore += new IntegrityCancelEventHandler(lEvents_TableCreateBefore);
				exe.SchemaMgr.Integrity<LicenseSchema>(events);
				exe.Commit();
				sLogger.Debug("license integrity verified");
			}
			using (iExecutor exe = pDb.GetExe()) {
				try {
					// Check if new license file exists and use it over db
					DbLicense rDbLic = null;
					FileInfo finfo = LicensedClient.UserLicenseFile;
					bool delfile = false;
					bool loadlic = true;
					// A valid file skips the database load, because loadlic stays false.
					if (finfo.Exists) {
						// Load License
						loadlic = false;
						String data = String.Empty;
						StreamReader reader = null;
						try {
							Stream strm = finfo.OpenRead();
							reader = new StreamReader(strm);
							data = reader.ReadToEnd();

							mLicenseData = LicensedClient.XmlDeserialize(data);
							if (mLicenseData.Valid) {
								rDbLic = new DbLicense();
								rDbLic.LicenseData = data;
								// An imported valid license is stored with Count 15, after all
								// existing DbLicense rows are deleted.
								rDbLic.Count = 15;
								// Delete existing
								exe.ExecuteNonQuery(exe.RowMgr.Deletor<DbLicense>());
								exe.RowMgr.Insert<DbLicense>(rDbLic);
								delfile = true;
							} else {
								sLogger.Warn("License Data is Invalid");
								loadlic = true;
							}
						} catch (Exception ex) {
							// A file that cannot be read or parsed falls back to the database
							// load.
							loadlic = true;
							sLogger.Error("... Error parsing License File", ex);
							data = String.Empty;
						} finally {
							// The commit runs whether or not the file parsed. The file is deleted
							// only after a successful import, once the reader is closed, and
							// errors during cleanup are ignored.
							exe.Commit();
							if (reader != null) {
								try {
									reader.Close();
									reader.Dispose();
									if (delfile) {
										File.Delete(finfo.FullName);
									}
								}
								catch {
								}
							}
						}
					}
					if (loadlic) {
						sLogger.Debug("retrieving license");
						// The first DbLicense row is taken, which assumes the table holds at least
						// one.
						rDbLic = exe.RowMgr.Select<DbLicense>()[0];
						sLogger.Debug("retrieved license: " + rDbLic.Count);
						// Set up License
						mInvalidLicCount = rDbLic.Count;
						try {
							mLicenseData = LicensedClient.XmlDeserialize(rDbLic.LicenseData);
						} catch (Exception ex) {
							// Not licensed
							mLicenseData = null;
							sLogger.Warn("Error reading License Information. Possible if License does not exist", ex);
						}
					}
					if (mLicenseData == null) {
						sLogger.Warn("LICENSING IS NULL") ;
						mLicenseData = LicensedClient.UserLicense;
					}
					sLogger.Debug("License Validity:" + mLicenseData.Valid + "db license is null: " + (rDbLic == null).ToString());
					// Each start with an invalid license lowers the stored Count by one and
					// rewrites the row, for example from 15 to 14.
					if (!mLicenseData.Valid && rDbLic != null) {
						rDbLic.Count = rDbLic.Count - 1;
						mInvalidLicCount = rDbLic.Count;
						exe.ExecuteNonQuery(exe.RowMgr.Deletor<DbLicense>());
						exe.RowMgr.Insert<DbLicense>(rDbLic);
					}
					// A valid license reports zero, while the stored Count is left unchanged.
					if (mLicenseData.Valid) {
						mInvalidLicCount = 0;
					}
				} finally {
					exe.Commit();
				}
			}
		}

		void lEvents_TableCreateBefore(IntegrityCancelEventArgs pArgs) {
			sLogger.Debug("CREATING TABLE: " + pArgs.Table.Name);
		}

		#region SrvLicense Members

		public Boolean Licensed {
			// After construction mLicenseData is never null, because of the fallback above.
			get { return this.mLicenseData.Valid; }
		}

		public int InvalidLicCount {
			get { return this.mInvalidLicCount; }
		}

		public LicensedClient License {
			get { return this.mLicenseData;  }
		}

		#endregion
	}
}
