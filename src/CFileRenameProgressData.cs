/*
 * Holds the search counts and current file name for the progress dialog.
 */
using DllShare;

namespace Auto32To24Bmp
{
    class CFileRenameProgressData
    {
        internal string FileName;
        internal int CheckFolderNo;
        internal int BmpFileNo;
        internal int Bmp32FileNo;
    }
}
