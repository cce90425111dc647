/*
 * Reads and writes the header-plus-rows format described below, converting between its R,G,B byte
 * order and the B,G,R order that 24bpp bitmaps use in memory. Load reads the whole file, checks
 * the header against the data length, and builds the bitmap through Im7Targa.MakeBitmap, filling
 * the palette itself for paletted files. Save builds the complete file in a MemoryStream from
 * Im7Targa.ReadIndexPixels or ReadArgbPixels and only then creates the target, so an encoding
 * failure leaves any existing file as it was. Failures come back as null or a negative code with
 * errmsg set, not as exceptions.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Zalmevio.Imaging
{
	/// <summary>
	/// HSI Raw (.raw, Image Alchemy's "HSI binary") reader and writer. A 32-byte header: "mhwanh",
	/// then big-endian 16-bit version (4), width, height and palette entries (0 = true colour), the
	/// rest zero; then the palette (R,G,B per entry); then the rows top to bottom, one byte per
	/// pixel (paletted) or three (R,G,B). Indexed images are saved paletted, others as true colour.
	/// </summary>
	public static class Im7HsiRaw
	{
    // HSI Rawファイル読み込み
    public static Bitmap Load(string fname, out string errmsg)
    {
      byte[] b;
      // A read failure returns null with the exception text behind a "LoadRAW: " prefix.
      try {
        b=File.ReadAllBytes(fname);
      }
      catch(Exception ex) {
        errmsg="LoadRAW: "+ex.Message;
        return(null);
      }
      try {
        // The header is 32 bytes; only the six magic bytes are compared here.
        if(b.Length < 32 || System.Text.Encoding.ASCII.GetString(b, 0, 6)!="mhwanh") {
          errmsg="LoadRAW: HSI Rawファイルではありません。";
          return(null);
        }
        // Each field is big-endian: bytes 0x01,0x40 give 320.
        int width=(b[8]<<8)|b[9], height=(b[10]<<8)|b[11], npal=(b[12]<<8)|b[13];
        // An 8bpp bitmap holds at most 256 palette entries, so larger counts are refused.
        if(width==0 || height==0 || npal > 256) {
          errmsg="LoadRAW: 未サポートの形式です。";
          return(null);
        }
        int bpp=(npal > 0 ? 1 : 3);
        // The palette takes three bytes per entry after the header: npal 16 puts the pixels at
        // 32+48 = 80.
        int pos=32+npal*3;
        // A 100x50 true-colour image needs 15000 bytes from pos; any bytes beyond that are
        // ignored.
        if(b.Length-pos < width*height*bpp) {
          errmsg="LoadRAW: イメージデータが不足しています。";
          return(null);
        }
        // The pixels are copied to a buffer starting at 0 because MakeBitmap reads packed rows
        // from index 0; the rows are top to bottom, hence bottomup false.
        byte[] rows=new byte[width*height*bpp];
        Array.Copy(b, pos, rows, 0, rows.Length);
        if(npal > 0) {
          Bitmap bmp=Im7Targa.MakeBitmap(width, height, PixelFormat.Format8bppIndexed, rows, false);
          ColorPalette pal=bmp.Palette;
          for(int i=0; i < pal.Entries.Length; i++) {
            // Entries past npal stay black.
            pal.Entries[i]=(i < npal ? Color.FromArgb(b[32+i*3], b[33+i*3], b[34+i*3]) : Color.Black);
          }
          // Bitmap.Palette hands out a copy, so the edited palette must be assigned back.
          bmp.Palette=pal;
          errmsg="";
          return(bmp);
        }
        // R,G,B → メモリ上はB,G,R
        for(int i=0; i < rows.Length; i+=3) {
          // Swaps the first and third byte of each pixel so R,G,B becomes B,G,R.
          byte t=rows[i]; rows[i]=rows[i+2]; rows[i+2]=t;
        }
        errmsg="";
        return(Im7Targa.MakeBitmap(width, height, PixelFormat.Format24bppRgb, rows, false));
      }
      catch(Exception ex) {
        errmsg="LoadRAW: "+ex.Message;
        return(null);
      }
    }

    // HSI Rawファイル保存
    public static int Save(Bitmap bmp, string fname, out string errmsg)
    {
      // Refused parameters give -1, before any work is done.
      if(bmp==null || fname=="") {
        errmsg="SaveRAW: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      try {
        int w=bmp.Width, h=bmp.Height;
        byte[] hdr=new byte[32];
        System.Text.Encoding.ASCII.GetBytes("mhwanh").CopyTo(hdr, 0);
        // Version 4 is the low byte of the big-endian word; hdr[6] stays zero.
        hdr[7]=4;
        hdr[8]=(byte)(w>>8); hdr[9]=(byte)w; hdr[10]=(byte)(h>>8); hdr[11]=(byte)h;
        if(Imaging7.GetBitmapBpp(bmp) <= 8) {
          // インデックスカラー: パレット付き、1画素1バイト
          Color[] ents=bmp.Palette.Entries;
          // A 4bpp image has 16 entries, so hdr[12]=0 and hdr[13]=16.
          hdr[12]=(byte)(ents.Length>>8); hdr[13]=(byte)ents.Length;
          mstrm.Write(hdr, 0, 32);
          foreach(Color c in ents) {
            mstrm.WriteByte(c.R); mstrm.WriteByte(c.G); mstrm.WriteByte(c.B);
          }
          // Indices come out one byte per pixel even for 1bpp and 4bpp images, as the format
          // wants.
          byte[] pix=Im7Targa.ReadIndexPixels(bmp);
          mstrm.Write(pix, 0, pix.Length);
        }
        else {
          // フルカラー: R,G,B (アルファは捨てる)
          mstrm.Write(hdr, 0, 32);
          byte[] argb=Im7Targa.ReadArgbPixels(bmp);
          for(int i=0; i < w*h; i++) {
            // ReadArgbPixels gives B,G,R,A per pixel, so offsets 2, 1, 0 write R, G, B and the
            // alpha byte is skipped.
            mstrm.WriteByte(argb[i*4+2]); mstrm.WriteByte(argb[i*4+1]); mstrm.WriteByte(argb[i*4]);
          }
        }
      }
      catch(Exception ex) {
        errmsg="SaveRAW: "+ex.Message;
        mstrm.Close();
        // -2 means encoding failed and no file was opened.
        return(-2);
      }
      try {
        // FileMode.Create truncates an existing file; failing to open it gives -3.
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveRAW: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveRAW: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }
	}
}
