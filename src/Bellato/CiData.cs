/*
 * Maps file extensions to CiTypes categories and decodes a fixed 8192-byte item record into a
 * CiItem. CiItem.SetByteData reads the code page 932 file name that follows a 2-byte leading
 * field. It derives Title from that name and gets CiType by passing the name to CiData.IsCiType.
 * It steps the offset past the record's later fields without reading them.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
    /// <summary>
    /// CiDataクラスよりの抽出
    /// </summary>
    public class CiData
    {
        public static int LEN_CIHEAD = 132;
        /// <summary>
        /// Exact byte length that SetByteData requires of an item record.
        /// </summary>
        public static int LEN_CIITEM = 8192;

        /// <summary>
        /// ファイルタイプを返す
        /// </summary>
        public static CiTypes IsCiType(string filename)
        {
            // Lowercasing lets ".JPG" match ".jpg". A name with no extension yields an empty
            // string and falls through to FF_UNKNOWN.
            string fext = Path.GetExtension( filename ).ToLower();
            switch(fext)
            {
                case ".cmn": return CiTypes.FF_CAT;
                case ".jpg": return CiTypes.FF_JPG;
                case ".jpeg": return CiTypes.FF_JPG;
                case ".bmp": return CiTypes.FF_DIB;
                case ".tga": return CiTypes.FF_TGA;
                case ".pcd": return CiTypes.FF_PCD;
                case ".mag": return CiTypes.FF_MAG;
                case ".q0": return CiTypes.FF_Q0;
                case ".raw": return CiTypes.FF_RAW;
                case ".gif": return CiTypes.FF_GIF;
                case ".png": return CiTypes.FF_PNG;
                case ".wmf": return CiTypes.FF_WMF;

                case ".mid": return CiTypes.FF_MIDI;
                case ".wav": return CiTypes.FF_WAVE;
                case ".aif": return CiTypes.FF_AIFF;
                case ".aiff": return CiTypes.FF_AIFF;
                case ".ram": return CiTypes.FF_RAM;
                case ".abs": return CiTypes.FF_ABS;
                case ".mp3": return CiTypes.FF_MP3;
                case ".m3u": return CiTypes.FF_M3U;
                case ".wma": return CiTypes.FF_WMA;

                case ".avi": return CiTypes.FF_AVI;
                case ".mpg": return CiTypes.FF_MPG;
                case ".mpeg": return CiTypes.FF_MPG;
                case ".mov": return CiTypes.FF_MOV;
                case ".wmv": return CiTypes.FF_WMV;
                case ".wpl": return CiTypes.FF_WPL;
                case ".rm": return CiTypes.FF_RM;
                case ".divx": return CiTypes.FF_DIVX;
            }
            // Reached for any extension not listed above, including an empty one.
            return CiTypes.FF_UNKNOWN;
        }
    }

    /// <summary>
    /// CiItemクラスよりの抽出
    /// </summary>
    public class CiItem
    {
        const int MAX_FNAMELEN = 256;
        /// <summary>
        /// Works out to 246 bytes and is used as a field width in the record layout.
        /// </summary>
        const int MAX_COMMENTLEN = 256-10;
        const int MAX_THUMBLEN = 7*1024;

        #region ● プロパティ

        public CiTypes CiType;
        public string OriginalFilename;
        public string Title;
        public string Comment;
        public short OriginalWidth;
        public short OriginalHeight;
        public short OriginalBpp;
        public short[] SlideMark = new short[3];
        public uint ThumbLeng;
        /// <summary>
        /// Allocated at the full 7 KB thumbnail width, whatever ThumbLeng says.
        /// </summary>
        public byte[] ThumbBuff = new byte[MAX_THUMBLEN];
        public ushort SavedIndex;
        public int SortWorkNo;
        public Bitmap ThumbBitmap;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CiItem()
        {
            CiType = CiTypes.FF_UNKNOWN;
            OriginalFilename ="";
            Title = "";
            Comment = "";
            OriginalWidth = 0;
            OriginalHeight = 0;
            OriginalBpp = 0;
            for(int i=0; i<3; ++i)
                SlideMark[i] = 0;

            ThumbLeng = 0;
            SavedIndex = 0;
            SortWorkNo = 0;
            ThumbBitmap = null;
        }

        /// <summary>
        /// バイナリ変換
        /// </summary>
        /// <returns>成功=true</returns>
        public bool SetByteData(byte[] buffer)
        {
            // Any other length is rejected before any field is touched, so the item keeps its
            // prior values.
            if( buffer.Length != CiData.LEN_CIITEM ) {
                return false;
            }
            int ix=0;          // bufferの配列index
            // Skips a 2-byte leading field, so the file name starts at offset 2.
            ix+=sizeof(Int16); 

            string s2 = System.Text.Encoding.GetEncoding(932).GetString(buffer,ix,MAX_FNAMELEN);
            // The 256-byte field is NUL-padded, so the text before the first NUL is the name. A
            // field with no NUL yields all 256 decoded characters.
            string[] es = s2.Split(new char[]{'\x00'});
            OriginalFilename = es[0];
            // For example, "C:\pics\a.jpg" gives the title "a.jpg" and, through IsCiType, FF_JPG.
            Title = Path.GetFileName(OriginalFilename);
            CiType = CiData.IsCiType(OriginalFilename);
            ix+=MAX_FNAMELEN;

            ix+=sizeof(int);
            ix+=sizeof(int);
            ix+=sizeof(Int16);
            ix+=sizeof(Int16);
            ix+=sizeof(Int16);
            ix+=sizeof(Int16);
            ix+=sizeof(Int16);
            ix+=sizeof(Int16);
            // After the name, two ints and six shorts, ix reaches 278. Stepping past the thumbnail
            // moves it to 7446.
            ix+=MAX_THUMBLEN;

            ix+=MAX_COMMENTLEN;
            ix+=sizeof(Int16);
            ix+=sizeof(UInt16);
            // ix ends at 7698, well inside the 8192-byte record.
            ix+=sizeof(Int16);

            return true;
        }

    }

}
