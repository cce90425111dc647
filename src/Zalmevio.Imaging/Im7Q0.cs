using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Zalmevio.Imaging
{
	/// <summary>
	/// Q0 (.q0 + .ipr) reader and writer. The .q0 holds R,G,B bytes row by row, top to bottom, with
	/// no header. The size is in the companion .ipr of the same base name, written here as ASCII
	/// text of two lines: the width, then the height (CRLF); Load takes the first two whitespace-
	/// separated numbers. Indexed images are saved expanded to RGB; Load returns 24bpp RGB.
	/// </summary>
	public static class Im7Q0
	{
    // Q0ファイル読み込み (サイズは.iprから)
    public static Bitmap Load(string fname, out string errmsg)
    {
      byte[] b;
      string[] ipr;
      try {
        b=File.ReadAllBytes(fname);
        string iprname=Path.ChangeExtension(fname, ".ipr");
        if(!File.Exists(iprname)) {
          errmsg="LoadQ0: ヘッダファイル("+Path.GetFileName(iprname)+")が見つかりません。";
          return(null);
        }
        ipr=File.ReadAllText(iprname, Encoding.ASCII).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
      }
      catch(Exception ex) {
        errmsg="LoadQ0: "+ex.Message;
        return(null);
      }
      int width, height;
      if(ipr.Length < 2 || !int.TryParse(ipr[0], out width) || !int.TryParse(ipr[1], out height)
         || width <= 0 || height <= 0 || (long)width*height*3!=b.Length) {
        errmsg="LoadQ0: ヘッダファイルのサイズがイメージデータと合いません。";
        return(null);
      }
      try {
        // R,G,B → メモリ上はB,G,R
        for(int i=0; i < b.Length; i+=3) {
          byte t=b[i]; b[i]=b[i+2]; b[i+2]=t;
        }
        errmsg="";
        return(Im7Targa.MakeBitmap(width, height, PixelFormat.Format24bppRgb, b, false));
      }
      catch(Exception ex) {
        errmsg="LoadQ0: "+ex.Message;
        return(null);
      }
    }

    // Q0ファイル保存 (.q0と.iprの２ファイル)
    public static int Save(Bitmap bmp, string fname, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SaveQ0: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      byte[] iprbuff;
      try {
        int w=bmp.Width, h=bmp.Height;
        byte[] argb=Im7Targa.ReadArgbPixels(bmp);
        for(int i=0; i < w*h; i++) {
          mstrm.WriteByte(argb[i*4+2]); mstrm.WriteByte(argb[i*4+1]); mstrm.WriteByte(argb[i*4]);
        }
        iprbuff=Encoding.ASCII.GetBytes(w+"\r\n"+h+"\r\n");
      }
      catch(Exception ex) {
        errmsg="SaveQ0: "+ex.Message;
        mstrm.Close();
        return(-2);
      }
      try {
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveQ0: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        File.WriteAllBytes(Path.ChangeExtension(fname, ".ipr"), iprbuff);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveQ0: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }
	}
}
