/*
 * Builds and checks a catalog of Excel, PowerPoint, Access and HWP files. Make_giwu scans the
 * criteria folder under the executable path, wraps each file in a UFile and saves the catalog with
 * Qaa.SaveObject. New_giwu loads a saved catalog back. gbCerti_giwu reports whether a given file
 * matches any catalog entry by name and length. The static path is shared and is overwritten by
 * whichever of New_giwu or Make_giwu ran last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;//for ArrayList

namespace WELTERIX
{
	[Serializable()]//deep-copy
	public class UGiwu
	{
		public string sVer_giwu		= "giwu 100914";
		public static string folderCrite = @"소스 및 정답파일\";
		public static string filename	= "giwu.uuuu";
		public static string path;
		public ArrayList	raFile_giwu = new ArrayList();
		public static UGiwu New_giwu(string _sFold)
		{
			path	= _sFold + filename;
			return (UGiwu) Qaa.LoadObject(path);
		}
		public static void Make_giwu()
		{
			// The catalog is only rebuilt when tat.bMake is set.
			if(!tat.bMake) return;
			path = tat.sun.sPathExe + filename;
			UGiwu oGiwu = new UGiwu();
			oGiwu.u0_giwu(tat.sun.pathExe + UGiwu.folderCrite);
			Qaa.SaveObject(oGiwu, path);
			System.Windows.Forms.MessageBox.Show("만들");
		}
		public void u0_giwu(string _sFold)
		{
			DirectoryInfo di     = new DirectoryInfo(_sFold);
			ArrayList arFileInfo = new ArrayList();
			// All subfolders are searched. The four patterns are added in order, so entries are
			// grouped by file type.
			FileInfo[] fi = di.GetFiles("*.xls*", SearchOption.AllDirectories);
			arFileInfo.AddRange(fi);
			fi = di.GetFiles("*.ppt*", SearchOption.AllDirectories);
			arFileInfo.AddRange(fi);
			fi = di.GetFiles("*.accdb", SearchOption.AllDirectories);
			arFileInfo.AddRange(fi);
			fi = di.GetFiles("*.hwp", SearchOption.AllDirectories);
			arFileInfo.AddRange(fi);
			foreach(FileInfo ox in arFileInfo)
			{
				UFile uf = new UFile();
				uf.u0_File(ox);
				raFile_giwu.Add(uf);
			}
		}
		public bool gbCerti_giwu(string _sPath)
		{
			// With no backslash, LastIndexOf gives -1 and the whole string is used as the name.
			// For example, C:\a\b.xlsx gives b.xlsx.
			int nnn = _sPath.LastIndexOf('\\');
			string sName = _sPath.Substring(nnn + 1);
			
			FileInfo fi = new FileInfo(_sPath);
			// The file length is truncated to int.
			int nUlantes = (int) (fi.Length);

			foreach(UFile tt in raFile_giwu)
				if (tt.gbCerti_file(sName, nUlantes))
					return true;
			return false;
		}
	}//...class..	
}//...namespace..
