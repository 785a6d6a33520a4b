// Stand-in for tattva2.forms.MapiCompose (the maker's Simple MAPI mail wrapper; the mail client it hands the
// message to is not here): SendDialog writes the composed message with its attachments as an .eml file into
// the folder "Outbox" beside the program and tells where.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace tattva2.forms
{
	/// <summary>Composes a mail (recipients, subject, body, attached files).</summary>
	public class MapiCompose
	{
		private readonly IntPtr mOwner;
		private readonly List<string> mTo = new List<string>();
		private readonly List<string> mCc = new List<string>();
		private readonly List<KeyValuePair<string, string>> mFiles = new List<KeyValuePair<string, string>>();

		public MapiCompose(IntPtr pOwner)
		{
			mOwner = pOwner;
		}

		public string Subject { get; set; }
		public string Body { get; set; }

		public void AddTo(string pName, string pAddress) { mTo.Add(Address(pName, pAddress)); }
		public void AddCc(string pName, string pAddress) { mCc.Add(Address(pName, pAddress)); }
		/// <summary>Attaches the file pPath under the name pDisplayName.</summary>
		public void Add(string pDisplayName, string pPath) { mFiles.Add(new KeyValuePair<string, string>(pDisplayName, pPath)); }

		/// <summary>Writes the message to Outbox\mail_yyyyMMdd_HHmmss_fff.eml and shows where; returns the file.</summary>
		public string SendDialog()
		{
			string lDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Outbox");
			Directory.CreateDirectory(lDir);
			string lFile = Path.Combine(lDir, "mail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".eml");
			string lBoundary = "----=_Part_" + Guid.NewGuid().ToString("N");
			StringBuilder lSb = new StringBuilder();
			if (mTo.Count > 0) lSb.Append("To: ").Append(String.Join(",\r\n ", mTo.ToArray())).Append("\r\n");
			if (mCc.Count > 0) lSb.Append("Cc: ").Append(String.Join(",\r\n ", mCc.ToArray())).Append("\r\n");
			lSb.Append("Subject: ").Append(Encode(Subject ?? String.Empty)).Append("\r\n");
			lSb.Append("Date: ").Append(DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture))
				.Append(DateTime.Now.ToString("zzz").Replace(":", "")).Append("\r\n");
			lSb.Append("X-Unsent: 1\r\nMIME-Version: 1.0\r\n");
			if (mFiles.Count > 0) {
				lSb.Append("Content-Type: multipart/mixed; boundary=\"").Append(lBoundary).Append("\"\r\n\r\n");
				lSb.Append("--").Append(lBoundary).Append("\r\n");
			}
			lSb.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
			lSb.Append(Base64(Encoding.UTF8.GetBytes((Body ?? String.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n"))));
			foreach (KeyValuePair<string, string> lFileAtt in mFiles) {
				lSb.Append("--").Append(lBoundary).Append("\r\n");
				lSb.Append("Content-Type: application/octet-stream; name=\"").Append(Encode(lFileAtt.Key)).Append("\"\r\n");
				lSb.Append("Content-Transfer-Encoding: base64\r\n");
				lSb.Append("Content-Disposition: attachment; filename=\"").Append(Encode(lFileAtt.Key)).Append("\"\r\n\r\n");
				lSb.Append(Base64(File.ReadAllBytes(lFileAtt.Value)));
			}
			if (mFiles.Count > 0) lSb.Append("--").Append(lBoundary).Append("--\r\n");
			File.WriteAllText(lFile, lSb.ToString(), new UTF8Encoding(false));
			IWin32Window lOwner = mOwner != IntPtr.Zero ? Control.FromHandle(mOwner) : null;
			string lMsg = "No mail program is connected. The message was saved as:\n" + lFile;
			if (lOwner != null) {
				MessageBox.Show(lOwner, lMsg, "E-Mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				MessageBox.Show(lMsg, "E-Mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return lFile;
		}

		private static string Address(string pName, string pAddress)
		{
			if (String.IsNullOrEmpty(pName)) return "<" + pAddress + ">";
			string lName = Encode(pName);
			return (lName == pName ? "\"" + pName.Replace("\"", "'") + "\"" : lName) + " <" + pAddress + ">";
		}

		/// <summary>A header word: as is when ASCII, else RFC 2047 (UTF-8, base64).</summary>
		private static string Encode(string pText)
		{
			foreach (char lCh in pText) {
				if (lCh > 126 || lCh < 32) return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(pText)) + "?=";
			}
			return pText;
		}

		private static string Base64(byte[] pBytes)
		{
			return Convert.ToBase64String(pBytes, Base64FormattingOptions.InsertLineBreaks) + "\r\n";
		}
	}
}
