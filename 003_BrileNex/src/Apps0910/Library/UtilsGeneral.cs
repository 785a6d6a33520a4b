/*
 * Static helpers that clone each array element into a list, copy one stream into another in
 * 10000-byte chunks, and share one log4net logger.
 */
using System;
using System.IO;
using System.Collections;
using log4net;

namespace BrileNex.Apps0910.Library
{
	internal static class UtilsGeneral
	{
		public static void CopyArrayItemClonesToList(IList lList, Array pArray)
		{
			foreach (ICloneable o in pArray)
			{
				lList.Add(o.Clone());
			}
		}
		
		public static void StreamTransfer(Stream src, bool srcClose, Stream dst, bool dstClose)
		{
			int bufSiz = 10000;
			byte[] buf = new byte[bufSiz];
			int dlen = 0;
			// Read returns 0 only at end of stream, so a 25000-byte source is written as 10000,
			// 10000, then 5000 bytes.
			while ((dlen = src.Read(buf, 0, bufSiz)) != 0)
			{
				dst.Write(buf, 0, dlen);
			}
			
			dst.Flush();
			if (srcClose)
			{
				src.Close();
			}
			
			if (dstClose)
			{
				dst.Close();
			}
		}

		public static ILog Logger = LogManager.GetLogger(typeof(UtilsGeneral));
	}
}
