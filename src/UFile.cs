/*
 * Extends UPath with the file's byte length, taken from a FileInfo; gbCerti_file is true only when
 * both sBrif2_path and length match.
 */
using System;
using System.IO;

namespace WELTERIX {
  [Serializable]
  public class UFile : UPath {
    public int nLen_File;

    public UFile() {
    }
    public void u0_File(FileInfo _fiInfo) {
      this.u0_path(_fiInfo.FullName);
      nLen_File = (int)_fiInfo.Length;
    }
    public bool gbCerti_file(string _sBrif2,int _nLen) {
      if(_sBrif2!=sBrif2_path)
        return false;
      if(_nLen!=nLen_File)
        return false;
      return true;
    }
  }//class UFile
}//namespace EF
