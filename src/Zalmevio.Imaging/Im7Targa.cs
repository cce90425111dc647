/*
 * Load reads the whole file, checks the 18-byte header, skips the ID field and colour map to reach
 * the pixels, expands RLE packets when bit 3 of the image type is set, and converts 15/16-bit and
 * 32-bit pixels to 32bpp ARGB, while 8-bit and 24-bit data keep their byte layout. MakeBitmap then
 * turns the packed rows into a bitmap, flipping them unless the descriptor marks a top-left
 * origin, and the palette is filled for 8-bit results. Save encodes everything into memory before
 * it creates the file. Each helper that locks a bitmap unlocks it in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Zalmevio.Imaging
{
	/// <summary>
	/// Truevision TGA (.tga) reader and writer. Load reads image types 1, 2, 3 and their RLE forms
	/// 9, 10, 11 at 8/16/24/32 bpp, either origin. Save writes uncompressed, bottom-left origin:
	/// type 2 32-bit BGRA (24-bit BGR when force24bpp), or type 1 8-bit colour-mapped for indexed
	/// images. Also holds the pixel helpers shared with Im7HsiRaw and Im7Q0.
	/// </summary>
	public static class Im7Targa
	{
    // TARGAファイル読み込み
    public static Bitmap Load(string fname, out string errmsg)
    {
      byte[] b;
      try {
        b=File.ReadAllBytes(fname);
      }
      catch(Exception ex) {
        errmsg="LoadTGA: "+ex.Message;
        return(null);
      }
      try {
        if(b.Length < 18) {
          errmsg="LoadTGA: ファイルが短すぎます。";
          return(null);
        }
        // Header fields are little-endian: cmfirst is the first colour-map index, cmlen the entry
        // count, cmbits the entry size.
        int cmtype=b[1], imtype=b[2], cmfirst=b[3]|(b[4]<<8), cmlen=b[5]|(b[6]<<8), cmbits=b[7];
        int width=b[12]|(b[13]<<8), height=b[14]|(b[15]<<8), bits=b[16], desc=b[17];
        int basetype=imtype & 7;
        // Checking imtype & ~8 against the low three bits rejects stray bits: 10 passes as RLE
        // type 2, but 34 fails although its low bits are 2.
        bool ok=width > 0 && height > 0 && (imtype & ~8)==basetype && basetype >= 1 && basetype <= 3;
        if(basetype==1) {
          // A colour-mapped image must have a map and 8-bit indices.
          ok=ok && cmtype==1 && bits==8 && (cmbits==15 || cmbits==16 || cmbits==24 || cmbits==32);
        }
        else if(basetype==2) {
          ok=ok && (bits==15 || bits==16 || bits==24 || bits==32);
        }
        else {
          // Type 3 greyscale accepts only 8-bit pixels.
          ok=ok && bits==8;
        }
        if(!ok) {
          errmsg="LoadTGA: TGAファイルではないか、未サポートの形式です。";
          return(null);
        }
        // Bits round up to whole bytes: 15 gives 2, 24 gives 3; cmbpp is the colour-map entry size
        // in the same way.
        int bpp=(bits+7)/8, cmbpp=(cmbits+7)/8;
        // b[0] is the length of the ID field after the header.
        int pos=18+b[0];
        // The map position is kept so the palette can be read after the pixels.
        int cmpos=pos;
        // The map is skipped whenever cmtype is 1, whatever the image type.
        if(cmtype==1) { pos+=cmlen*cmbpp; }
        // total counts bytes, not pixels.
        int total=width*height*bpp;
        byte[] pix=new byte[total];
        if((imtype & 8)==0) {
          if(b.Length-pos < total) {
            errmsg="LoadTGA: イメージデータが不足しています。";
            return(null);
          }
          Array.Copy(b, pos, pix, 0, total);
        }
        else {
          // RLE: パケットヘッダの上位ビット=1でランレングス、0で生データ
          int n=0;
          // The loop stops early on exhausted data; the shortfall check after it reports that.
          while(n < total) {
            if(pos >= b.Length) { break; }
            int hdr=b[pos++];
            // The low seven bits plus one give the pixel count: header 0x83 at 3 bytes per pixel
            // is a run of 4 pixels, 12 bytes.
            int count=((hdr & 0x7F)+1)*bpp;
            // A packet that runs past the end of the image is clipped to what remains.
            if(count > total-n) { count=total-n; }
            if((hdr & 0x80)!=0) {
              if(b.Length-pos < bpp) { break; }
              // i%bpp repeats the one stored pixel over the whole run.
              for(int i=0; i < count; i++) { pix[n+i]=b[pos+i%bpp]; }
              pos+=bpp;
            }
            else {
              if(b.Length-pos < count) { break; }
              Array.Copy(b, pos, pix, n, count);
              pos+=count;
            }
            n+=count;
          }
          if(n < total) {
            errmsg="LoadTGA: イメージデータが不足しています。";
            return(null);
          }
        }
        // 出力は上から下の行順にする (記述子bit5=1なら左上原点)
        byte[] rows;
        PixelFormat pf;
        // The descriptor's low four bits give the alpha depth; zero makes every pixel opaque.
        bool hasalpha=(desc & 0x0F)!=0;
        // TGA stores 24-bit pixels as B,G,R, the same order as 24bppRgb in memory, so 1- and
        // 3-byte data need no conversion.
        if(bpp==1 || bpp==3) {
          rows=pix;
          pf=(bpp==1 ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb);
        }
        else {
          rows=new byte[width*height*4];
          for(int i=0; i < width*height; i++) {
            if(bpp==4) {
              rows[i*4]=pix[i*4]; rows[i*4+1]=pix[i*4+1]; rows[i*4+2]=pix[i*4+2];
              rows[i*4+3]=(hasalpha ? pix[i*4+3] : (byte)255);
            }
            else {
              // Each 16-bit pixel is read little-endian.
              Color c=_Color16(pix[i*2] | (pix[i*2+1]<<8), hasalpha);
              rows[i*4]=c.B; rows[i*4+1]=c.G; rows[i*4+2]=c.R; rows[i*4+3]=c.A;
            }
          }
          pf=PixelFormat.Format32bppArgb;
        }
        // Descriptor bit 5 clear means bottom-left origin, so the rows are flipped while copying.
        Bitmap bmp=MakeBitmap(width, height, pf, rows, (desc & 0x20)==0);
        if(pf==PixelFormat.Format8bppIndexed) {
          ColorPalette pal=bmp.Palette;
          for(int i=0; i < pal.Entries.Length; i++) {
            // Type 3 gets a grey ramp; a type 1 image starts black and is overwritten from its map
            // below.
            pal.Entries[i]=(basetype==3 ? Color.FromArgb(i, i, i) : Color.Black);
          }
          // Map entries are placed from cmfirst, and those beyond the palette's length are
          // dropped.
          for(int i=0; basetype==1 && i < cmlen && cmfirst+i < pal.Entries.Length; i++) {
            int p=cmpos+i*cmbpp;
            // 16-bit map entries are converted without alpha, so they come out opaque.
            if(cmbpp==2) { pal.Entries[cmfirst+i]=_Color16(b[p] | (b[p+1]<<8), false); }
            else { pal.Entries[cmfirst+i]=Color.FromArgb(cmbpp==4 ? b[p+3] : 255, b[p+2], b[p+1], b[p]); }
          }
          bmp.Palette=pal;
        }
        errmsg="";
        return(bmp);
      }
      catch(Exception ex) {
        // 壊れたファイルでも例外は外に出さない
        errmsg="LoadTGA: "+ex.Message;
        return(null);
      }
    }

    // TARGAファイル保存
    public static int Save(Bitmap bmp, string fname, bool force24bpp, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SaveTGA: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      try {
        int w=bmp.Width, h=bmp.Height;
        // Any bitmap of 8 bits per pixel or fewer is saved colour-mapped.
        bool indexed=(Imaging7.GetBitmapBpp(bmp) <= 8);
        byte[] hdr=new byte[18];
        // Width and height are written little-endian, the low byte first.
        hdr[12]=(byte)w; hdr[13]=(byte)(w>>8); hdr[14]=(byte)h; hdr[15]=(byte)(h>>8);
        byte[] pix;
        int bpp;
        if(indexed) {
          // 1/4/8bppインデックスカラーは8bitカラーマップ形式(タイプ1、24bitエントリ)
          Color[] ents=bmp.Palette.Entries;
          hdr[1]=1; hdr[2]=1;
          // cmfirst stays 0; the entry count is little-endian and each entry is 24-bit.
          hdr[5]=(byte)ents.Length; hdr[6]=(byte)(ents.Length>>8); hdr[7]=24;
          // 8-bit indices; hdr[17] stays zero, which means bottom-left origin and no alpha bits.
          hdr[16]=8;
          pix=ReadIndexPixels(bmp);
          bpp=1;
          mstrm.Write(hdr, 0, 18);
          foreach(Color c in ents) {
            // Entries go out as B,G,R to match the 24-bit map declared above.
            mstrm.WriteByte(c.B); mstrm.WriteByte(c.G); mstrm.WriteByte(c.R);
          }
        }
        else {
          // フルカラーはタイプ2: 32bit BGRA(アルファ8bit)、force24bppなら24bit BGR(アルファは捨てる)
          byte[] argb=ReadArgbPixels(bmp);
          bpp=(force24bpp ? 3 : 4);
          // The descriptor declares 8 alpha bits for 32-bit output and none for 24-bit, with bit 5
          // clear for bottom-left origin.
          hdr[2]=2; hdr[16]=(byte)(bpp*8); hdr[17]=(byte)(force24bpp ? 0 : 8);
          pix=new byte[w*h*bpp];
          // Copying only the first bpp bytes of each B,G,R,A pixel drops A when bpp is 3.
          for(int i=0; i < w*h; i++) { Array.Copy(argb, i*4, pix, i*bpp, bpp); }
          mstrm.Write(hdr, 0, 18);
        }
        // 原点は左下: 下の行から書く
        for(int y=h-1; y >= 0; y--) { mstrm.Write(pix, y*w*bpp, w*bpp); }
      }
      catch(Exception ex) {
        errmsg="SaveTGA: "+ex.Message;
        mstrm.Close();
        // -2 means encoding failed before the file was touched.
        return(-2);
      }
      try {
        // FileMode.Create truncates any existing file; an open failure gives -3.
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveTGA: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveTGA: "+ex.Message;
        return(-3);
      }
      finally {
        // fstrm is not null here, since the open succeeded before this block.
        fstrm.Close();
        mstrm.Close();
      }
    }

    // 16bit ARRRRRGGGGGBBBBB → Color (5bit→8bit拡張)
    private static Color _Color16(int v, bool hasalpha)
    {
      // Five bits per channel; repeating the top bits fills the low ones, so 31 gives 248|7 = 255
      // and 16 gives 128|4 = 132.
      int r=(v>>10) & 31, g=(v>>5) & 31, bl=v & 31;
      // Only when hasalpha does a clear bit 15 make the pixel transparent.
      return(Color.FromArgb((hasalpha && (v & 0x8000)==0) ? 0 : 255,
                            (r<<3)|(r>>2), (g<<3)|(g>>2), (bl<<3)|(bl>>2)));
    }

    /// <summary>
    /// The pixels as BGRA bytes, rows top to bottom without padding (LockBits as 32bpp ARGB, so
    /// indexed images come out expanded through their palette).
    /// </summary>
    internal static byte[] ReadArgbPixels(Bitmap bmp)
    {
      int w=bmp.Width, h=bmp.Height;
      byte[] pix=new byte[w*h*4];
      // Locking as Format32bppArgb makes GDI+ convert any source format, indexed ones included.
      BitmapData bd=bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
      try {
        // Stride can include padding, so each row is copied on its own into a packed w*4 slot.
        for(int y=0; y < h; y++) { Marshal.Copy(bd.Scan0+y*bd.Stride, pix, y*w*4, w*4); }
      }
      finally {
        bmp.UnlockBits(bd);
      }
      return(pix);
    }

    /// <summary>
    /// The palette indices of a 1/4/8 bpp indexed image, one byte per pixel, rows top to bottom.
    /// </summary>
    internal static byte[] ReadIndexPixels(Bitmap bmp)
    {
      int w=bmp.Width, h=bmp.Height, bits=Imaging7.GetBitmapBpp(bmp);
      byte[] pix=new byte[w*h];
      BitmapData bd=bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, bmp.PixelFormat);
      try {
        // Bytes per row are rounded up: 10 pixels take 2 bytes at 1bpp and 5 at 4bpp.
        byte[] row=new byte[(w*bits+7)/8];
        for(int y=0; y < h; y++) {
          Marshal.Copy(bd.Scan0+y*bd.Stride, row, 0, row.Length);
          for(int x=0; x < w; x++) {
            // At 1bpp the leftmost pixel is the high bit: x=9 reads byte 1, shifted right 6.
            if(bits==1) { pix[y*w+x]=(byte)((row[x>>3]>>(7-(x & 7))) & 1); }
            else if(bits==4) { pix[y*w+x]=(byte)((row[x>>1]>>((x & 1)==0 ? 4 : 0)) & 15); }
            else { pix[y*w+x]=row[x]; }
          }
        }
      }
      finally {
        bmp.UnlockBits(bd);
      }
      return(pix);
    }

    /// <summary>
    /// A new bitmap of the given format filled from packed rows (1, 3 or 4 bytes per pixel, in the
    /// format's memory order). The rows run top to bottom, or bottom to top when bottomup.
    /// </summary>
    internal static Bitmap MakeBitmap(int w, int h, PixelFormat pf, byte[] rows, bool bottomup)
    {
      // Whole bytes per pixel are assumed: a 24bpp row 10 pixels wide is 30 bytes, while its
      // stride may be 32, hence the row-by-row copy.
      int rowlen=w*(Image.GetPixelFormatSize(pf)/8);
      Bitmap bmp=new Bitmap(w, h, pf);
      BitmapData bd=bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, pf);
      try {
        for(int y=0; y < h; y++) {
          // With bottomup, bitmap row y takes source row h-1-y.
          Marshal.Copy(rows, (bottomup ? h-1-y : y)*rowlen, bd.Scan0+y*bd.Stride, rowlen);
        }
      }
      finally {
        bmp.UnlockBits(bd);
      }
      return(bmp);
    }
	}
}
