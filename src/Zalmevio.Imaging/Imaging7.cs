/*
 * Static GDI+ helpers that create, convert, filter, colour-adjust and save System.Drawing bitmaps.
 * Most adjustment methods work in place on a 32bpp ARGB bitmap. They return -1 for a null or
 * other-format bitmap; otherwise they lock it, copy the pixels into a managed array, rewrite the
 * B, G and R bytes, copy the array back, unlock, and return 0. Conversions and generators return
 * new bitmaps instead, and the Save methods encode into memory before touching the target file.
 * Neighbourhood filters read through private buffer wrappers that repeat edge pixels, and the
 * flood fills use a wrapper that keeps the lock open until its buffer is written back. The integer
 * HSV helpers share one scale with the hue and band-pass operations.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;

namespace Zalmevio.Imaging
{
	/// <summary>
	/// Every method declared directly on this class is static, and the title counter is its only
	/// mutable shared field, so callers never need an instance.
	/// </summary>
	public class Imaging7
	{
		/*======== Image Functions ========*/

    private static int m_notitle_counter=1;
    /// <summary>
    /// Returns the current value and then increments it, so the first call yields 1, the next 2,
    /// and so on for the life of the process.
    /// </summary>
    public static int NoTitleCounter()
    { return(m_notitle_counter++); }

    /// <summary>
    /// Fits an image inside a client area while keeping its aspect ratio, but only when the image
    /// is larger than the area in at least one dimension; when it already fits, it returns false
    /// with empty outputs. The larger ratio decides which side touches the edge, and the other side
    /// is centred. Example: 800x600 into 400x400 gives wp=2.0 and hp=1.5, so width 400, height
    /// 600/2=300 and y=(400-300)/2=50.
    /// </summary>
    public static bool CalcStretchedSize(Size imsize, Size clisize,
                                         out Size newsize, out Point newlocation)
    {
      // アスペクト比率、多い方を出力画像サイズに合せます。
      double wp=(double)imsize.Width / clisize.Width;
      double hp=(double)imsize.Height / clisize.Height;
      if(wp > 1.0 || hp > 1.0) {
        int w, h, x, y;
        // When the height ratio dominates (ties included), the height fills the area, the width is
        // divided by the same ratio, and the result is centred horizontally.
        if(hp >= wp) {
          w=(int)(imsize.Width/hp);
          h=clisize.Height;
          x=Math.Max(0, (clisize.Width - w) / 2);
          y=0;
        }
        else {
          w=clisize.Width;
          h=(int)(imsize.Height/wp);
          x=0;
          y=Math.Max(0, (clisize.Height - h) / 2);
        }
        newsize=new Size(w, h);
        newlocation=new Point(x, y);
        return(true);
      }
      else { // ストレッチしない
        newsize=Size.Empty;
        newlocation=Point.Empty;
        return(false);
      }
    }

		// 画像ファイルbpp取得
		public static int GetBitmapBpp(Bitmap bmp)
		{
			// Null yields 0, which CountInuseColor treats as no colours; otherwise the size comes
			// from the pixel format, e.g. 32 for Format32bppArgb and 8 for Format8bppIndexed.
			if(bmp==null) { return(0); }
			return(Image.GetPixelFormatSize(bmp.PixelFormat));
		}

    // 使用色数カウント
    public static int CountInuseColor(Bitmap bmp)
    {
    	// Indexed formats of 1, 4 and 8 bpp report their palette capacity (2, 16, 256) without
    	// looking at pixels. Every other format is read as 32bpp ARGB and its distinct RGB values
    	// are counted, with alpha ignored.
    	switch(GetBitmapBpp(bmp)) {
    		case 0: return(0);
    		case 1: return(2);
				case 4: return(16);
				case 8: return(256);
				default:
					// Masks indexed by the low three bits of green select one of the eight bits
					// inside a byte of the presence table.
					byte[] maskbuff=new byte[]{0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80};
					// One bit for each possible 24-bit RGB value: 16,777,216 bits packed into this
					// many bytes.
					byte[] stat_palet=new byte[2097152]; // 2^24色 / 8bit
					Array.Clear(stat_palet, 0, stat_palet.Length);
					Rectangle rc_bmp=new Rectangle(Point.Empty, bmp.Size);
			    // Locking with Format32bppArgb converts from the bitmap's own format, so the loop
			    // can step four bytes per pixel in B, G, R, A order.
			    BitmapData bdata_read=bmp.LockBits(rc_bmp, ImageLockMode.ReadOnly,
			  														            PixelFormat.Format32bppArgb);
			    // 作業用メモリ
					int buffsize=bmp.Width*bmp.Height*4;
					unsafe {
					  byte* ptr_scan0=(byte*)bdata_read.Scan0.ToPointer();
			    	// The pointer walks the locked area contiguously; for a 32bpp lock each row is
			    	// Width*4 bytes, so the rows follow one another and buffsize covers them
			    	// exactly.
			    	for(int p=0; p < buffsize; p+=4) {
							int b=*(ptr_scan0++);
							int g=*(ptr_scan0++);
							int r=*(ptr_scan0++);
							ptr_scan0++;
    					// Blue and red form a 16-bit value shifted up 5 bits, and the top five
    					// bits of green fill the low 5 bits, giving a byte index below 2^21.
    					// Example: b=1, r=2, g=13 gives ((256|2)<<5)+1 = 8257, and g&7=5 selects
    					// mask 0x20 within that byte.
    					int index=((b<<8 | r)<<5) + (g>>3);
							stat_palet[index] |= maskbuff[g & 0x07]; // ﾋﾞｯﾄOR
			    	}
			    }
					// Unlock
					bmp.UnlockBits(bdata_read);
					// 使用色数取得
					int count=0;
				  // Counts the set bits in the table. A full byte 0xff adds 8 at once; any other
				  // non-zero byte is tested bit by bit from 0x80 down to 0x01.
				  foreach(byte b in stat_palet) {
				  	if(b != 0) {
				  		if(b==0xff) { count+=8; continue; }
				  	int chkedge=0x80;
				  	for(int k=0; k < 8; k++) {
				  		if((b & chkedge) != 0) { count++; }
				  		chkedge >>= 1;
				  	}
				  	}
				  }
				return(count);
			}
		}

		/*======== Save Image ========*/

    // JPEGファイル保存
    public static int SaveJPG(Bitmap bmp, string fname, int quality, out string errmsg)
    {
      // Return codes shared by the save methods: -1 for bad arguments, -2 when encoding throws, -3
      // when the file cannot be opened or written, and 0 on success. errmsg carries the reason,
      // prefixed with the method name. A null file name passes this test; the FileStream
      // constructor then throws, and the method returns -3.
      if(bmp==null || fname=="") {
        errmsg="SaveJPG: 保存パラメータの指定が不正です。";
        return(-1);
      }
      // Quality is the JPEG encoder percentage, so 0 to 100 inclusive is accepted; it is passed as
      // a long, the type the Quality parameter is built from here.
      if(quality < 0 || quality > 100) {
        errmsg="SaveJPG: Qualityパラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      // The encoder is looked up by MIME type on every call rather than cached; see
      // _GetEncoderInfo.
      ImageCodecInfo ici=_GetEncoderInfo("image/jpeg");
      EncoderParameters eps=new EncoderParameters(1);
      eps.Param[0]=new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);

      // 毎回メモリ上に確保すしてディスクＩＯ処理をメモリ処理に隔離してみました。
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      // Encoding into memory first means an encoder failure returns -2 before the target file is
      // opened, so an existing file is not truncated by a failed encode.
      try {
        bmp.Save(mstrm, ici, eps);
      }
      catch(Exception ex) {
        errmsg="SaveJPG: "+ex.Message;
        mstrm.Close();
        return(-2);
      }
      try {
        // FileMode.Create replaces an existing file, and FileShare.None keeps other handles out
        // while the bytes are written.
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveJPG: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        // The finally block closes both streams after the return value has been chosen, whether
        // the write succeeded or threw.
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveJPG: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }

    /// <summary>
    /// Same encode-then-write flow as SaveJPG, without encoder parameters; the only extra step is
    /// the optional flattening to 24bpp.
    /// </summary>
    public static int SaveBMP(Bitmap bmp, string fname, bool force24bpp, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SaveBMP: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      ImageCodecInfo ici=_GetEncoderInfo("image/bmp");
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      try {
        // For formats above 8bpp with force24bpp set, the image is drawn onto a new 24bpp RGB
        // bitmap, so the encoded data has no alpha channel. Indexed images of 8bpp or less skip
        // this step even when the flag is set.
        if(GetBitmapBpp(bmp) > 8 && force24bpp != false) {
          Bitmap tmpbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
          Graphics g=Graphics.FromImage(tmpbmp);
          g.DrawImage(bmp, 0, 0);
          g.Dispose();
          tmpbmp.Save(mstrm, ici, null);
          tmpbmp.Dispose();
        }
        else {
          // Indexed images, and any image when force24bpp is false, go to the encoder unchanged.
          bmp.Save(mstrm, ici, null);
        }
      }
      catch(Exception ex) {
        errmsg="SaveBMP: "+ex.Message;
        mstrm.Close();
        return(-2);
      }
      try {
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveBMP: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveBMP: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }

    /// <summary>
    /// Mirrors SaveBMP with the PNG encoder, including the optional 24bpp flattening that discards
    /// transparency for images above 8bpp.
    /// </summary>
    public static int SavePNG(Bitmap bmp, string fname, bool force24bpp, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SavePNG: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      ImageCodecInfo ici=_GetEncoderInfo("image/png");
      MemoryStream mstream=new MemoryStream();
      FileStream fstrm=null;
      try {
        if(GetBitmapBpp(bmp) > 8 && force24bpp != false) {
          Bitmap tmpbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
          Graphics g=Graphics.FromImage(tmpbmp);
          g.DrawImage(bmp, 0, 0);
          g.Dispose();
          tmpbmp.Save(mstream, ici, null);
          tmpbmp.Dispose();
        }
        else {
          bmp.Save(mstream, ici, null);
        }
      }
      catch(Exception ex) {
        errmsg="SavePNG: "+ex.Message;
        mstream.Close();
        return(-2);
      }
      try {
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SavePNG: "+ex.Message;
        mstream.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstream.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SavePNG: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstream.Close();
      }
    }

    // TIFFファイル保存
    public static int SaveTIF(Bitmap bmp, string fname, bool force24bpp, int compression_mode, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SaveTIF: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      ImageCodecInfo ici=_GetEncoderInfo("image/tiff");
      EncoderParameters eps=new EncoderParameters(1);
      // compression_mode 1 selects LZW; any other value, including 0 and negatives, writes
      // uncompressed TIFF. The same eps is passed to whichever Save call runs below.
      if(compression_mode==1) {
        eps.Param[0]=new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW); // LZW圧縮
      }
      else {
        eps.Param[0]=new EncoderParameter(System.Drawing.Imaging.Encoder.Compression,  (long)EncoderValue.CompressionNone); // 圧縮なし
      }

      // 毎回メモリ上に確保すしてディスクＩＯ処理をメモリ処理に隔離してみました。
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      try {
        if(GetBitmapBpp(bmp) > 8 && force24bpp != false) {
          Bitmap tmpbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
          Graphics g=Graphics.FromImage(tmpbmp);
          g.DrawImage(bmp, 0, 0);
          g.Dispose();
          tmpbmp.Save(mstrm, ici, eps);
          tmpbmp.Dispose();
        }
        else {
          bmp.Save(mstrm, ici, eps);
        }
      }
      catch(Exception ex) { // エラー処理
        errmsg="SaveTIF: "+ex.Message;
        mstrm.Close();
        return(-2);
      }
      try {
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) { // エラー処理
        errmsg="SaveTIF: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveTIF: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }

    /// <summary>
    /// Unlike the other savers there is no force24bpp option; the bitmap is handed to the GIF
    /// encoder as it is.
    /// </summary>
    public static int SaveGIF(Bitmap bmp, string fname, out string errmsg)
    {
      if(bmp==null || fname=="") {
        errmsg="SaveGIF: 保存パラメータの指定が不正です。";
        return(-1);
      }
      errmsg="";
      ImageCodecInfo ici=_GetEncoderInfo("image/gif");
      MemoryStream mstrm=new MemoryStream();
      FileStream fstrm=null;
      try {
        bmp.Save(mstrm, ici, null);
      }
      catch(Exception ex) {
        errmsg="SaveGIF: "+ex.Message;
        mstrm.Close();
        return(-2);
      }
      try {
        fstrm=new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None);
      }
      catch(Exception ex) {
        errmsg="SaveGIF: "+ex.Message;
        mstrm.Close();
        return(-3);
      }
      try {
        byte[] newbuff=mstrm.ToArray();
        fstrm.Write(newbuff, 0, newbuff.Length);
        return(0);
      }
      catch(Exception ex) {
        errmsg="SaveGIF: "+ex.Message;
        return(-3);
      }
      finally {
        fstrm.Close();
        mstrm.Close();
      }
    }

		/*======== Resize ========*/
		public static Bitmap ResizeBitmap(Bitmap srcbmp, int new_width, int new_height,
		                                  PixelOffsetMode offsetmode, InterpolationMode interpmode)
		{
			// 描画先 (インデックスカラーには描画できないので32bppARGB)
			PixelFormat outpformat=((srcbmp.PixelFormat & PixelFormat.Indexed)!=0) ? PixelFormat.Format32bppArgb : srcbmp.PixelFormat;
			// The whole source is stretched into the full new size, so the aspect ratio follows
			// new_width and new_height; CalcStretchedSize can supply a proportional size.
			Bitmap outpbitmap=new Bitmap(new_width, new_height, outpformat);
			// 描画元に描画先と同じ大きさの画像を描画
			Graphics g=Graphics.FromImage(outpbitmap);
			// Both modes have to be set before DrawImage for the scaling to use them.
			g.PixelOffsetMode=offsetmode;
			g.InterpolationMode=interpmode;
			g.DrawImage(srcbmp, 0, 0, new_width, new_height);
			g.Dispose();
			return(outpbitmap);
		}

		/// <summary>
		/// Convenience overload with PixelOffsetMode.Default and HighQualityBicubic interpolation.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap srcbmp, int new_width, int new_height)
		{
			return(ResizeBitmap(srcbmp, new_width, new_height, PixelOffsetMode.Default,
			                    InterpolationMode.HighQualityBicubic));
		}

    /*======== Render ========*/

    // 指定色塗り潰しビットマップ作成
    public static Bitmap CreateSolidBitmap(int width, int height, Color color)
    {
      // Bitmap(width, height) creates a 32bpp ARGB image, so a colour with alpha below 255 gives a
      // translucent fill.
      Bitmap newbmp=new Bitmap(width, height);
      Rectangle rc=new Rectangle(Point.Empty, newbmp.Size);
      Graphics grp=Graphics.FromImage(newbmp);
      SolidBrush sbrs=new SolidBrush(color);
      grp.FillRectangle(sbrs, rc);
      sbrs.Dispose();
      grp.Dispose();
      return(newbmp);
    }

    // カラーバービットマップ作成
    public static Bitmap CreateColorbarBitmap(int width, int height)
    {
    	// Builds a horizontal hue ramp: one row of BGRA bytes is computed, then copied into every
    	// row, so all rows are identical.
    	int r, g, b, H;
      // 一行作成
      int linelen=width*4;
      byte[] lbuff=new byte[linelen];
      int ofs=0;
      for(int x=0; x < width; x++) {
      	// Hue runs from 0 at the left edge to 359 at the right. Example: width 360 gives H=x, and
      	// width 181 gives H=(359*90)/180=179 at the centre column.
      	H=Math.Min(((359*x) / (width-1)), 359);
      	// Saturation 255 and value 255 on HSV2RGB's scale give pure hues. The bytes are stored in
      	// memory order B, G, R, A with alpha 255, which is the Format32bppArgb layout.
      	HSV2RGB(H, 255, 255, out r, out g, out b);
      	// 格納
      	lbuff[ofs]=(byte)b; lbuff[ofs+1]=(byte)g;  lbuff[ofs+2]=(byte)r; lbuff[ofs+3]=255;
      	ofs+=4;
      }
      // 新規ビットマップ
      Bitmap bmp=new Bitmap(width, height);
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
  		BitmapData bd=bmp.LockBits(rc, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
  		// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] buff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, buff, 0, buffsize);
			int linebreak=0;
			// The loop steps by Stride, which for this 32bpp lock equals linelen, so it copies the
			// prepared row exactly Height times.
			while(linebreak < buffsize) {
				Array.Copy(lbuff, 0, buff, linebreak, linelen);
				linebreak+=bd.Stride;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(buff, 0, bd.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bd);
			return(bmp);
    }

    // グラデーションビットマップ作成
    public static Bitmap CreateGradientBitmap(int width, int height, int gradient_mode,
    																		Color color1, Color color2, Color color3, Color color4)
    {
      // The modes imply corner roles: color1 top-left, color2 top-right, color3 bottom-left,
      // color4 bottom-right. Modes 2 to 5 fill with a two-colour linear brush, mode 6 with a
      // four-corner path brush, and any other mode returns the bitmap as created.
      Bitmap newbmp=new Bitmap(width, height);
      Rectangle rc=new Rectangle(Point.Empty, newbmp.Size);
      Graphics grp=Graphics.FromImage(newbmp);
      if(gradient_mode >= 2 && gradient_mode <= 5) {
      // リニアグラデーション
      LinearGradientBrush lbrs=null;
      switch(gradient_mode) {
				case 2:
			 		lbrs=new LinearGradientBrush(rc, color1, color2, LinearGradientMode.Horizontal);
      		break;
    		case 3:
			 		lbrs=new LinearGradientBrush(rc, color1, color3, LinearGradientMode.Vertical);
      		break;
    		case 4:
			 		lbrs=new LinearGradientBrush(rc, color1, color4, LinearGradientMode.ForwardDiagonal);
      		break;
    		case 5:
			 		lbrs=new LinearGradientBrush(rc, color2, color3, LinearGradientMode.BackwardDiagonal);
      		break;
      }
      grp.FillRectangle(lbrs, rc);
      lbrs.Dispose();
      }
      else if(gradient_mode==6) {
      // 4点グラデーション
      GraphicsPath gpath=new GraphicsPath();
      gpath.AddRectangle(rc);
      PathGradientBrush pbrs=new PathGradientBrush(gpath);
			// SurroundColors follow the rectangle path's points from the top-left corner
			// clockwise, which is why color4 comes before color3; the centre colour keeps the
			// brush default.
			pbrs.SurroundColors=new Color[]{ color1, color2, color4, color3 };
			grp.FillRectangle(pbrs, rc);
      pbrs.Dispose();
      gpath.Dispose();
      }
      grp.Dispose();
      return(newbmp);
    }

    // グラデーションビットマップ作成2
    public static Bitmap CreateGradientBitmap2(int width, int height, Color color1, Color color2, Color color3, Color color4)
		{
			// Bilinear four-corner gradient in integer arithmetic. colshift1 holds the left edge
			// from color1 down to color3, and colshift2 holds the right edge from color2 down to
			// color4. Each row is then interpolated from its left value to its right value.
			Color[] colshift1=new Color[height];
			Color[] colshift2=new Color[height];
			// ライン補間値
			int intp1liner =color3.R - color1.R;
			// Per-channel differences between the bottom and top of each edge; they may be
			// negative, and the integer division below truncates toward zero.
			int intp1lineg =color3.G - color1.G;
			int intp1lineb =color3.B - color1.B;
			int intp2liner =color4.R - color2.R;
			int intp2lineg =color4.G - color2.G;
			int intp2lineb =color4.B - color2.B;
			// 左右シフト
			colshift1[0]=color1;
			colshift2[0]=color2;
			// Interior rows are interpolated linearly. Example: height 5 with color1.R 0 and
			// color3.R 200 gives R = 0, 50, 100, 150, 200 down the left edge.
			for(int i=1; i < height-1; i++) {
				int tmpcolor=_MinMax256(color1.R  + (intp1liner*i) / (height-1));
				int tmpcolog=_MinMax256(color1.G + (intp1lineg*i) / (height-1));
				int tmpcolob=_MinMax256(color1.B + (intp1lineb*i) / (height-1));
				colshift1[i]=Color.FromArgb(tmpcolor, tmpcolog, tmpcolob);
				tmpcolor=_MinMax256(color2.R  + (intp2liner*i) / (height-1));
				tmpcolog=_MinMax256(color2.G + (intp2lineg*i) / (height-1));
				tmpcolob=_MinMax256(color2.B + (intp2lineb*i) / (height-1));
				colshift2[i]=Color.FromArgb(tmpcolor, tmpcolog, tmpcolob);
			}
			// The last row is assigned the exact corner colours after the loop, so truncation in
			// the interior never shifts the bottom corners.
			colshift1[height-1]=color3;
			colshift2[height-1]=color4;
			// 新規ビットマップ
			Bitmap bmp=new Bitmap(width, height);
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
  		BitmapData bd=bmp.LockBits(rc, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
  		// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4; byte[] buff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, buff, 0, buffsize);
			// バッファに作成
			int shiftcount=0;
			int linebreak=0;
			while(linebreak < buffsize) {
				// ライン補間値
				intp1liner=colshift2[shiftcount].R  - colshift1[shiftcount].R;
				// The intp1 variables are reused here as the horizontal difference between this
				// row's right and left edge colours.
				intp1lineg=colshift2[shiftcount].G - colshift1[shiftcount].G;
				intp1lineb=colshift2[shiftcount].B - colshift1[shiftcount].B;
				buff[linebreak]=colshift1[shiftcount].B;  buff[linebreak+1]=colshift1[shiftcount].G;  buff[linebreak+2]=colshift1[shiftcount].R;  buff[linebreak+3]=255;
				int lobyte=4;
				// Interior pixels interpolate across the row with divisor width-1, while the first
				// and last pixel take the edge colours exactly; alpha is written as 255
				// throughout.
				for(int j=1; j < width-1; j++) { // １ラインのドット単位グラデ
					buff[linebreak+lobyte+0]=(byte)_MinMax256(colshift1[shiftcount].B + (intp1lineb*j)/(width-1));
					buff[linebreak+lobyte+1]=(byte)_MinMax256(colshift1[shiftcount].G + (intp1lineg*j)/(width-1));
					buff[linebreak+lobyte+2]=(byte)_MinMax256(colshift1[shiftcount].R  + (intp1liner*j)/(width-1));
					buff[linebreak+lobyte+3]=255;
					lobyte+=4;
				}
				buff[linebreak+lobyte+0]=colshift2[shiftcount].B;
				buff[linebreak+lobyte+1]=colshift2[shiftcount].G;
				buff[linebreak+lobyte+2]=colshift2[shiftcount].R;
				buff[linebreak+lobyte+3]=255;
				// シフト、改行
				shiftcount++;
				// One row per iteration: shiftcount selects the edge colours for that row, and
				// linebreak moves to the next row start.
				linebreak+=bd.Stride;
			}

			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(buff, 0, bd.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bd);
			return(bmp);
		}

    // ビットマップの矩形コピー(Alphaビットブロック)
    public static int CopyBitmap(Bitmap src_bmp, int src_x, int src_y, Bitmap dst_bmp, int dst_x, int dst_y, int width, int height)
    {
			// Both bitmaps must be 32bpp ARGB. The rectangle is copied byte for byte including
			// alpha, so source transparency replaces the destination pixels rather than blending
			// with them.
			if(src_bmp==null || dst_bmp==null) { return(-1); }
			if(src_bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(dst_bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			Rectangle rc=new Rectangle(Point.Empty, src_bmp.Size);
			BitmapData bdata_src=src_bmp.LockBits(rc, ImageLockMode.ReadWrite, src_bmp.PixelFormat);
			int buffsize_src=bdata_src.Stride*src_bmp.Height;
			int stride_src=bdata_src.Stride;
			byte[] buff_src=new byte[buffsize_src];
			System.Runtime.InteropServices.Marshal.Copy(bdata_src.Scan0, buff_src, 0, buffsize_src);
			rc=new Rectangle(Point.Empty, dst_bmp.Size);
			// 同じビットマップ内のコピーは一つのロックを共有する
			BitmapData bdata_dst=(dst_bmp==src_bmp) ? bdata_src : dst_bmp.LockBits(rc, ImageLockMode.ReadWrite, dst_bmp.PixelFormat);
			int buffsize_dst=bdata_dst.Stride*dst_bmp.Height;
			int stride_dst=bdata_dst.Stride;
			byte[] buff_dst=new byte[buffsize_dst];
			// The destination copy is taken before any write, and every read comes from buff_src.
			// When source and destination are the same bitmap, an overlapping rectangle therefore
			// reads its original pixels.
			System.Runtime.InteropServices.Marshal.Copy(bdata_dst.Scan0, buff_dst, 0, buffsize_dst);
			for(int line=0; line < height; line++) {
				// Offsets use each bitmap's own stride and four bytes per pixel; e.g. src_x=3 and
				// src_y=2 with stride 400 start at 2*400+12=812.
				int src_ofs=(src_y + line)*stride_src + (src_x*4);
				int dst_ofs=(dst_y + line)*stride_dst + (dst_x*4);
				for(int xpos=0; xpos < width; xpos++) {
					buff_dst[dst_ofs++]=buff_src[src_ofs++];
					buff_dst[dst_ofs++]=buff_src[src_ofs++];
					buff_dst[dst_ofs++]=buff_src[src_ofs++];
					buff_dst[dst_ofs++]=buff_src[src_ofs++];
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(buff_dst, 0, bdata_dst.Scan0, buffsize_dst);
			// Unlock
			src_bmp.UnlockBits(bdata_src); if(dst_bmp!=src_bmp) { dst_bmp.UnlockBits(bdata_dst); }
			return(0);
    }

		/*======== Color Adjust ========*/

    // XOR
    public static int XOR(Bitmap bmp, byte xor_r, byte xor_g, byte xor_b)
    {
			// XORs the blue, green and red bytes with the given masks and leaves alpha alone.
			// Applying the same masks twice restores the image, and 255 in all three inverts the
			// colours.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				newbuff[p]^=xor_b; newbuff[p+1]^=xor_g; newbuff[p+2]^=xor_r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // RGB色調整
    public static int RGBToneAdjustment(Bitmap bmp, int percent_r, int percent_g, int percent_b)
    {
			// Each percentage from -100 to 100 adds that fraction of the pixel's luminance to its
			// channel. All zeros return 0 without locking the bitmap.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(percent_r < -100 || percent_r > 100 || percent_g < -100 || percent_g > 100 || percent_b < -100 || percent_b > 100) {
				return(-1);
			}
			if(percent_r==0 && percent_g==0 && percent_b==0) { return(0); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 係数
			double coef_r=percent_r / 100.0;
			double coef_g=percent_g / 100.0;
			double coef_b=percent_b / 100.0;
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int orig_b=newbuff[p];
				int orig_g=newbuff[p+1];
				int orig_r=newbuff[p+2];
				// The weights 77, 150 and 29 sum to 256, so the shift by 8 forms a weighted
				// average; + binds tighter than >>, so the whole sum is shifted. Subtracting 32640
				// and adding 128 afterwards keeps the 0..255 range: black gives -32640>>8 = -128,
				// then 0, and white gives 65280-32640 = 32640, >>8 = 127, then 255.
				int gray=((orig_r * 77 - 32640) + (orig_g * 150) + (orig_b * 29) >> 8) + 128;
				// Example: gray 100 with percent_b 50 adds 50 to blue, and with -50 subtracts 50;
				// results are clamped to 0..255.
				int gray_b=(int)(gray * coef_b);
				int gray_g=(int)(gray * coef_g);
				int gray_r=(int)(gray * coef_r);
				byte new_b=(byte)_MinMax256(orig_b + gray_b);
				byte new_g=(byte)_MinMax256(orig_g + gray_g);
				byte new_r=(byte)_MinMax256(orig_r + gray_r);
				newbuff[p]=new_b; newbuff[p+1]=new_g; newbuff[p+2]=new_r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // ハーフトーン処理
    public static int HalfToneAdjustment(Bitmap bmp, int percent)
    {
			// Scales each colour channel by percent/100 with clamping. Percent above 100 brightens
			// and saturates at 255, exactly 100 returns early, and only negative values are
			// rejected.
			if(bmp==null || percent < 0) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(percent==100) { return(0); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			double ratio=percent / 100.0;
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				// The cast truncates, e.g. percent 50 turns B=201 into (int)100.5 = 100.
				newbuff[p]=(byte)_MinMax256((int)(b * ratio));
				newbuff[p+1]=(byte)_MinMax256((int)(g * ratio));
				newbuff[p+2]=(byte)_MinMax256((int)(r * ratio));
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // グレースケール変換(256階調)
    public static int GrayScale(Bitmap bmp)
    {
			// Writes the same luminance, computed as in RGBToneAdjustment, to B, G and R; alpha is
			// kept.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				int gray=((r * 77 - 32640) + (g * 150) + (b * 29) >> 8) + 128;
				byte gray_b=(byte)_MinMax256(gray);
		    newbuff[p]  =gray_b; // B
		    newbuff[p+1]=gray_b; // G
		    newbuff[p+2]=gray_b; // R
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // モノクロームビットマップ作成(256色ｸﾞﾚｰ ﾌｫｰﾏｯﾄ8ﾋﾞｯﾄindexed)
    public static Bitmap Bpp8IndexedMonochrome(Bitmap bmp)
    {
			// Returns a new 8bpp indexed bitmap whose index per pixel is the source luminance,
			// paired with a gray palette where entry i is (i, i, i). The source is only read, and
			// its alpha is dropped.
			if(bmp==null) { return(null); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(null); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// mono bitmap & lock
			Bitmap mbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
			// The destination is locked and read first, so any row-padding bytes in its stride are
			// written back with the values read here.
			BitmapData mdata_write=mbmp.LockBits(rc, ImageLockMode.ReadWrite, mbmp.PixelFormat);
			int mnewbufflen=mdata_write.Stride*mbmp.Height;
  		byte[] mnewbuff=new byte[mnewbufflen];
			System.Runtime.InteropServices.Marshal.Copy(mdata_write.Scan0, mnewbuff, 0, mnewbufflen);
			// source lock
			BitmapData bdata_read=bmp.LockBits(rc, ImageLockMode.ReadOnly, bmp.PixelFormat);

			int bufflen=bdata_read.Stride*bmp.Height;
			byte[] buff=new byte[bufflen];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, buff, 0, bufflen);
			// 画像処理
			int b, g, r, gray;
			int w=mbmp.Width;
			int h=mbmp.Height;
			int p, q, k;
			int src_ofs=0;
			int dst_ofs=0;
			// The strides differ (four bytes per source pixel, one per destination pixel, each
			// possibly padded), so each offset advances by its own stride per row while k and p
			// walk within the row.
			for(q=0; q < h; q++) { // 縦方向ループ
				p=0;
				k=0;
				for(; p < w; p++) { // 横方向ループ
					// read pixel
					b=buff[src_ofs+k];
					g=buff[src_ofs+k+1];
					r=buff[src_ofs+k+2];
					k+=4;
		      // mono
					gray=((r * 77 - 32640) + (g * 150) + (b * 29) >> 8) + 128;
		      mnewbuff[dst_ofs+p]=(byte)_MinMax256(gray);
				}
				src_ofs+=bdata_read.Stride;
				dst_ofs+=mdata_write.Stride;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(mnewbuff, 0, mdata_write.Scan0, mnewbufflen);
			// Unlock
			mbmp.UnlockBits(mdata_write);
			bmp.UnlockBits(bdata_read);
			// 色パレット
			ColorPalette pal=mbmp.Palette;
			// Bitmap.Palette returns a copy, so the entries are edited on that copy and assigned
			// back afterwards.
			for(int i=0; i < 256; i++) {
				pal.Entries[i]=Color.FromArgb(255, i,i,i);
			}
			mbmp.Palette=pal;
			// result
			return(mbmp);
    }

    // カラービットマップ作成(256色 8bpp)
    public static Bitmap Bpp8IndexedColor(Bitmap bmp)
    {
			// Builds an 8bpp indexed copy whose palette holds the first 256 distinct colours met
			// in row order. A colour that finds no match and no free slot gets index 0, and unused
			// palette slots become black.
			if(bmp==null) { return(null); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(null); }
			Color[] ca=new Color[256];
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// color bitmap & lock
			Bitmap nbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
			BitmapData ndata_write=nbmp.LockBits(rc, ImageLockMode.ReadWrite, nbmp.PixelFormat);
			int newbufflen=ndata_write.Stride*nbmp.Height;
		  byte[] newbuff=new byte[newbufflen];
			System.Runtime.InteropServices.Marshal.Copy(ndata_write.Scan0, newbuff, 0, newbufflen);
			// source lock
			BitmapData bdata_read=bmp.LockBits(rc, ImageLockMode.ReadOnly, bmp.PixelFormat);
			int bufflen=bdata_read.Stride*bmp.Height;
			byte[] buff=new byte[bufflen];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, buff, 0, bufflen);
			// 画像処理
			int w=nbmp.Width;
			int h=nbmp.Height;
			int p, q, k;
			int src_ofs=0;
			int dst_ofs=0;
			for(q=0; q < h; q++) {
				p=0;
				k=0;
				for(; p < w; p++) {
					// read pixel
					int b=buff[src_ofs+k]; int g=buff[src_ofs+k+1]; int r=buff[src_ofs+k+2];
					int al=buff[src_ofs+k+3];
					// change pixel color (check alpha plane)
					Color col;
					// Fully transparent pixels of any colour share one palette entry, transparent
					// white, which keeps alpha 0 in the palette; every other pixel is treated as
					// an opaque colour.
					if(al==0) { col=Color.FromArgb(0, 255, 255, 255); } else { col=Color.FromArgb(r, g, b); }
					k+=4;
					// 多段プレーン合成
					int new_col=0;
					// 色チェック
					for(int i=0; i < ca.Length; i++) {
						// A default Color is IsEmpty and no Color.FromArgb result is, so the first
						// IsEmpty slot marks the end of the registered colours. Each pixel costs
						// up to 256 comparisons.
						if(ca[i]==col) { new_col=i; break; } // 登録済み
						if(ca[i].IsEmpty) { ca[i]=col; new_col=i; break; } // 新規追加
					}
					// 合成
					newbuff[dst_ofs+p]=(byte)new_col;
				}
				src_ofs+=bdata_read.Stride;
				dst_ofs+=ndata_write.Stride;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, ndata_write.Scan0, newbufflen);
			// Unlock
			nbmp.UnlockBits(ndata_write);
			bmp.UnlockBits(bdata_read);
			// 色パレット
			ColorPalette pal=nbmp.Palette;
			for(int i=0; i < 256; i++) {
				if(ca[i].IsEmpty) {
					pal.Entries[i]=Color.Black;
				}
				else {
					pal.Entries[i]=ca[i];
				}
			}
			nbmp.Palette=pal;
			// result
			return(nbmp);
		}

    // カラービットマップ作成(16色 4bpp)
    public static Bitmap Bpp4IndexedColor(Bitmap bmp)
    {
			// Same first-come palette building as Bpp8IndexedColor, limited to 16 entries and
			// without the transparent-pixel case, followed by packing two pixels per byte.
			if(bmp==null) { return(null); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(null); }
			Color[] ca=new Color[16];
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// color bitmap & lock
			Bitmap nbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format4bppIndexed);
			BitmapData ndata_write=nbmp.LockBits(rc, ImageLockMode.ReadWrite, nbmp.PixelFormat);
			int newbufflen=ndata_write.Stride*nbmp.Height;
		  byte[] newbuff=new byte[newbufflen];
			System.Runtime.InteropServices.Marshal.Copy(ndata_write.Scan0, newbuff, 0, newbufflen);
			// source lock
			BitmapData bdata_read=bmp.LockBits(rc, ImageLockMode.ReadOnly, bmp.PixelFormat);
			int bufflen=bdata_read.Stride*bmp.Height;
			byte[] buff=new byte[bufflen];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, buff, 0, bufflen);
			// 画像処理
			int w=nbmp.Width;
			int h=nbmp.Height;
			byte bl=0;
			int p, q, k, sp;
			int src_ofs=0;
			int dst_ofs=0;
			for(q=0; q < h; q++) {
				p=0;
				k=0;
				sp=0;
				for(; p < w; p++) {
					// read pixel
					int b=buff[src_ofs+sp];
					int g=buff[src_ofs+sp+1];
					int r=buff[src_ofs+sp+2];
					Color col=Color.FromArgb(r, g, b);
				  // change pixel color
          sp+=4;
					int new_col=0;
					// 色チェック
					for(int i=0; i < ca.Length; i++) {
						if(ca[i]==col) { new_col=i; break; } // 登録済み
						if(ca[i].IsEmpty) { ca[i]=col; new_col=i; break; } // 新規追加
					}
					// 合成
          if(p%2==1) {
							// Even columns fill the high nibble; the next odd column adds the low
							// nibble and stores the byte. Example: indices 3 then 5 give 0x30 + 5
							// = 0x35. With an odd width, the last even column is stored alone with
							// a low nibble of 0.
							new_col&=15;
							bl+=(byte)new_col; newbuff[dst_ofs+k]=bl; k++;
          }
          else {
            bl=(byte)(new_col<<4);
            if(p==w-1) { newbuff[dst_ofs+k]=bl; k++; }
          }
				}
				src_ofs+=bdata_read.Stride;
				dst_ofs+=ndata_write.Stride;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, ndata_write.Scan0, newbufflen);
			// Unlock
			nbmp.UnlockBits(ndata_write);
			bmp.UnlockBits(bdata_read);
			// 色パレット
			ColorPalette pal=nbmp.Palette;
			for(int i=0; i < 16; i++) {
			if(ca[i].IsEmpty) {
				pal.Entries[i]=Color.Black;
			}
			else {
				pal.Entries[i]=ca[i];
			}
			}
			nbmp.Palette=pal;
			// result
			return(nbmp);
		}

    // カラービットマップ作成(白黒２色 1bpp)
    public static Bitmap Bpp1IndexedColor(Bitmap bmp)
    {
			// Two-colour version: the first colour met becomes index 0, the second index 1, and
			// any other colour maps to index 0. Pixels are packed eight per byte with the leftmost
			// pixel in the most significant bit.
			if(bmp==null) { return(null); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(null); }
			Color[] ca=new Color[2];
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// color bitmap & lock
			Bitmap nbmp=new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format1bppIndexed);
			BitmapData ndata_write=nbmp.LockBits(rc, ImageLockMode.ReadWrite, nbmp.PixelFormat);
			int newbufflen=ndata_write.Stride*nbmp.Height;
		  byte[] newbuff=new byte[newbufflen];
			System.Runtime.InteropServices.Marshal.Copy(ndata_write.Scan0, newbuff, 0, newbufflen);
			// source lock
			BitmapData bdata_read=bmp.LockBits(rc, ImageLockMode.ReadOnly, bmp.PixelFormat);
			int bufflen=bdata_read.Stride*bmp.Height;
			byte[] buff=new byte[bufflen];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, buff, 0, bufflen);

			// 画像処理
			int w=nbmp.Width;
			int h=nbmp.Height;
			byte bl=0;
			int p, q, k, sp;
			int src_ofs=0;
			int dst_ofs=0;

			for(q=0; q < h; q++) {
				p=0;
				k=0;
				sp=0;
				for(; p < w; p++) {
					// read pixel
					int b=buff[src_ofs+sp];
					int g=buff[src_ofs+sp+1];
					int r=buff[src_ofs+sp+2];
					Color col=Color.FromArgb(r, g, b);
				  // change pixel color
          sp+=4;
					int new_col=0;
					// 色チェック
					for(int i=0; i < ca.Length; i++) {
						if(ca[i]==col) { new_col=i; break;} // 登録済み
						if(ca[i].IsEmpty) { ca[i]=col; new_col=i; break; } // 新規追加
					}
					// 合成
          if(p%8==7 || p==w-1) {
            // Bits are shifted in from the right, and at the eighth pixel or the row's last pixel
            // the byte is left-aligned by 7-p%8. Example: width 3 with indices 1, 0, 1 collects
            // 0b101, which the shift by 5 turns into 0xA0.
            bl<<=1; bl+=(byte)new_col; bl<<=(7-p%8); newbuff[dst_ofs+k]=bl; k++; bl=0;
          }
          else {
            bl<<=1; bl+=(byte)new_col;
          }
				}
				src_ofs+=bdata_read.Stride;
				dst_ofs+=ndata_write.Stride;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, ndata_write.Scan0, newbufflen);
			// Unlock
			nbmp.UnlockBits(ndata_write);
			bmp.UnlockBits(bdata_read);
			// 色パレット
			ColorPalette pal=nbmp.Palette;
			for(int i=0; i < 2; i++) {
				if(ca[i].IsEmpty) {
					pal.Entries[i]=Color.Black;
				}
				else {
					pal.Entries[i]=ca[i];
				}
			}
			nbmp.Palette=pal;
			// result
			return(nbmp);
    }

    // セピア調
    public static int Sepia(Bitmap bmp)
    {
			// Tints luminance toward brown: red gets the luminance, green 213/255 of it and blue
			// 157/255 of it, so white becomes (255, 213, 157) and black stays black.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			int r, g, b, gray;
		  byte gray_r, gray_g, gray_b;
			for(int p=0; p < buffsize; p+=4) {
				b=newbuff[p];
				g=newbuff[p+1];
				r=newbuff[p+2];
				gray=((r * 77 - 32640) + (g * 150) + (b * 29) >> 8) + 128;
				gray_r=(byte)_MinMax256(gray);
		    gray_g=(byte)_MinMax256((gray*213)/255);
		    gray_b=(byte)_MinMax256((gray*157)/255);
		    newbuff[p]  =gray_b; // B
		    newbuff[p+1]=gray_g; // G
		    newbuff[p+2]=gray_r; // R
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // RGBプレーン交換
    public static int RGBSwapPlane(Bitmap bmp, int swapmode)
    {
			// Mode 0 is the identity and returns without touching pixels; modes 1 to 5 are the
			// other five orderings of the three channels.
			if(bmp==null) { return(-1); }
			if(swapmode < 0 || swapmode > 5) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(swapmode==0) { return(0); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				byte tmpr=newbuff[p+2];
				byte tmpg=newbuff[p+1];
				byte tmpb=newbuff[p];
		    // Resulting (R, G, B) per mode from original r, g, b: 1 = (r, b, g), 2 = (g, b, r), 3
		    // = (g, r, b), 4 = (b, r, g), 5 = (b, g, r).
		    switch(swapmode) {
		      case 1:
        		newbuff[p+2]=tmpr; newbuff[p+1]=tmpb; newbuff[p]=tmpg;
        		break;
      		case 2:
        		newbuff[p+2]=tmpg; newbuff[p+1]=tmpb; newbuff[p]=tmpr;
        		break;
      		case 3:
						newbuff[p+2]=tmpg; newbuff[p+1]=tmpr; newbuff[p]=tmpb;
        		break;
	  				case 4:
        		newbuff[p+2]=tmpb; newbuff[p+1]=tmpr; newbuff[p]=tmpg;
        		break;
      		case 5:
        		newbuff[p+2]=tmpb; newbuff[p+1]=tmpg; newbuff[p]=tmpr;
        		break;
      		default:
        		newbuff[p+2]=tmpr; newbuff[p+1]=tmpg; newbuff[p]=tmpb;
						break;
      		}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // 明るさ・コントラスト調整
    public static int BrightnessAdjustment(Bitmap bmp, int brightness_percent, int contrast_percent)
    {
			// Brightness is added and clamped first; contrast then scales each channel around
			// mid-gray as value*slope/100 + intercept.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(brightness_percent < -100 || brightness_percent > 100) { return(-1); }
			if(contrast_percent < -100 || contrast_percent > 100) { return(-1); }
			if(brightness_percent==0 && contrast_percent==0) { return(0); }
			// Example: brightness 20% adds 51. Contrast 50% gives slope 150 and intercept -64, so
			// 128 stays 128*150/100-64 = 128 while 200 becomes 300-64 = 236. Contrast -100 gives
			// slope 0 and intercept 128, a flat mid-gray.
			int brightness=((255*brightness_percent)/100);
			int intercept=(-128*contrast_percent)/100;
			int slope=contrast_percent + 100;
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int orig_b=newbuff[p];
				int orig_g=newbuff[p+1];
				int orig_r=newbuff[p+2];
				int new_b=_MinMax256(orig_b + brightness);
				int new_g=_MinMax256(orig_g + brightness);
				int new_r=_MinMax256(orig_r + brightness);
				int shift_b=(new_b*slope)/100+intercept;
				int shift_g=(new_g*slope)/100+intercept;
				int shift_r=(new_r*slope)/100+intercept;
				newbuff[p]  =(byte)_MinMax256(shift_b);
				newbuff[p+1]=(byte)_MinMax256(shift_g);
				newbuff[p+2]=(byte)_MinMax256(shift_r);
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // ガンマ補正
    public static int GammaAdjustment(Bitmap bmp, double gamma)
    {
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// Gamma must lie in 0.2 to 5.0. Values above 1 darken the midtones and values below 1
			// brighten them; exactly 1.0 returns early.
			if(gamma < 0.2 || gamma > 5.0) { return(-1); }
			if(gamma==1.0) { return(0); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// テーブル作成
			byte[] gammatable=new byte[256];
			// A 256-entry lookup table avoids calling Math.Pow for each channel of each pixel.
			// Example with gamma 2.0: i=128 gives (128/255)^2*255 ≈ 64.25, stored as 64, while 0
			// and 255 map to themselves.
			for(int i=0; i < 256; i++) {
				double db=i/255.0;
				int b=(int)(Math.Pow(db, gamma)*255.0);
				gammatable[i]=(byte)_MinMax256(b);
			}
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int cb=newbuff[p];
				int cg=newbuff[p+1];
				int cr=newbuff[p+2];
				newbuff[p]  =gammatable[cb];
				newbuff[p+1]=gammatable[cg];
				newbuff[p+2]=gammatable[cr];
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // RGB to HSV 変換
    public static void RGB2HSV(int r, int g, int b, out int H, out int S, out int V)
    {
      //明度・最大値 MaxRGB
      V = r>g? r : g; V = V>b?  V : b;
      //色の三属性計算に利用するRGB最大値と最小値の差 MaxRGB - MinRGB
      int C = r>g? g : r; C=C>b?  b : C;
      // S is the raw max-min difference on the 0..255 scale, not a ratio of V, and H is an integer
      // in degrees from 0 to 359; HSV2RGB expects the same scales. Example: (255,128,0) gives V
      // 255, minimum 0, S 255, and since V==r, H=(128/255)*60 ≈ 30.
      int DiffRGB;
      if((DiffRGB=V-C)==0) {
        H=0;  S=0; //色相・彩度は定義できない。
      }
      else {
        // 彩度 MaxRGB - MinRGB
        S=DiffRGB;
        // 色相
        if (V==r) H=(int)(((double)(g-b)/DiffRGB)*60);
        else if (V==g) H=(int)((((double)(b-r)/DiffRGB)+2) * 60);
        else H=(int)(((((double)(r-g)/DiffRGB)+4)) *60);
        // When red is largest and b>g, the hue comes out negative and is wrapped here; e.g.
        // (255,0,128) gives -30, which becomes 330.
        while (H<0) { H+=360; }
				for(; H>=360; H-=360){}
      }
    }

    // HSVからRGBに変換
    public static void HSV2RGB(int h, int s, int v, out int R, out int G, out int B)
    {
			// Inverse of RGB2HSV on the same scales. Because s is the max-min difference, the
			// smallest channel is v-s, and the middle channel is interpolated within the 60-degree
			// sector Hi.
			int Hi=h/60;
			int f=h%60; // 60で割った時のあまり
			// p measures how far through the sector the hue is, scaled to s; q is the falling
			// middle value and q1 the rising one. Example: h=30, s=255, v=255 gives Hi 0 and p
			// 127, so R 255, G 127, B 0.
			int p=(int)(f / 60.0 * s);
			int p1=v-s;
			int q=v-p;
			int q1=v-s+p; // p' q'を求めている
			// 変換
			int tmpr, tmpg, tmpb;
			// Any Hi outside 1..5, including 0 and the 6 that h=360 would produce, takes the
			// default red-to-yellow sector.
			switch(Hi) {
				default:
					tmpr=v; tmpg=q1; tmpb=p1;
			  	break;
				case 1:
					tmpr=q; tmpg=v;  tmpb=p1;
			  	break;
				case 2:
					tmpr=p1; tmpg=v;  tmpb=q1;
			  	break;
				case 3:
					tmpr=p1; tmpg=q; tmpb=v;
			  	break;
				case 4:
					tmpr=q1; tmpg=p1; tmpb=v;
			  	break;
				case 5:
					tmpr=v; tmpg=p1; tmpb=q;
			  	break;
			}
			R=_MinMax256(tmpr);
			G=_MinMax256(tmpg);
			B=_MinMax256(tmpb);
    }

    // 色相補正
    public static int HueFix(Bitmap bmp, int hueval)
    {
		// Sets every pixel's hue to hueval and keeps its S and V. Grays have S 0, so HSV2RGB
		// returns v for all three channels and they stay gray.
		if(bmp==null) { return(-1); }
		if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
		if(hueval < 0 || hueval >= 360) { return(-1); }
		// ビットブロック抽出
		Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
		BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
		// 作業用メモリ
		int buffsize=bmp.Width*bmp.Height*4;
		byte[] newbuff=new byte[buffsize];
		System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
		// 画像処理
		int H, S, V;
		for(int p=0; p < buffsize; p+=4) {
			int b=newbuff[p];
			int g=newbuff[p+1];
			int r=newbuff[p+2];
			RGB2HSV(r,g,b, out H, out S, out V);
			HSV2RGB(hueval, S, V, out r, out g, out b);
			newbuff[p]  =(byte)b;
			newbuff[p+1]=(byte)g;
			newbuff[p+2]=(byte)r;
		}
		// バッファ−＞画像バッファ転送
		System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
		// Unlock
		bmp.UnlockBits(bdata_write);
		return(0);
    }

		// 色相回転
    public static int HueRotate(Bitmap bmp, int degree)
    {
			// Adds degree to each pixel's hue and wraps at 360. RGB2HSV yields 0..359 and degree
			// is below 360, so the sum stays under 720 and one subtraction is enough.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(degree < 0 || degree >= 360) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			int H, S, V;
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				// The integer round trip can move a channel even for degree 0, e.g. (255,128,0)
				// becomes H 30 and returns as (255,127,0).
				RGB2HSV(r,g,b, out H, out S, out V);
				H+=degree;
				for(; H >= 360;H-=360){}
				HSV2RGB(H, S, V, out r, out g, out b);
				newbuff[p]  =(byte)b;
				newbuff[p+1]=(byte)g;
				newbuff[p+2]=(byte)r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
		}

    /// <summary>
    /// Negative modes smooth and positive modes sharpen. -1 and -2 select the 3x3 Gaussian and box
    /// filters, -3 and -4 their 5x5 versions, and 1 to 4 select Laplacian divisors 8, 6, 4 and 2,
    /// so higher positive modes sharpen more. Mode 0, and images narrower or shorter than 5 pixels,
    /// are left unchanged.
    /// </summary>
    public static int EdgeEnhance(Bitmap bmp, int enhance_mode)
    {
      if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(enhance_mode < -4 || enhance_mode > 4) { return(-1); }
			if(enhance_mode==0 || bmp.Width < 5 || bmp.Height < 5) { return(0); }
			if(enhance_mode < 0) {
				int filter=-enhance_mode-1;
				return(_GaussianFilter(bmp, filter));
			}
			else { // ラプラシアンフィルタ
				int filter=enhance_mode-1;
				_LaplacianFilter(bmp, filter);
				return(0);
			}
		}

    /// <summary>
    /// Per-channel band settings: each channel has an inclusive range and a flag choosing whether
    /// inside or outside that range passes. LogicalOp 0 filters channels independently, 1 keeps a
    /// pixel only when all three channels pass, and 2 keeps it when at least one passes. In modes 1
    /// and 2 a failing pixel becomes black.
    /// </summary>
    public struct BandParamRGB {
      public int  LogicalOp; // 論理演算
      public int  MaximumR; // 最大値
      public int  MinimumR; // 最小値
      public int  MaximumG; // 最大値
      public int  MinimumG; // 最小値
      public int  MaximumB; // 最大値
      public int  MinimumB; // 最小値
      public bool InsideR; // true=in false=out
      public bool InsideG; // true=in false=out
      public bool InsideB; // true=in false=out
      /// <summary>
      /// Defaults accept the full 0..255 range with inside passing, so a fresh instance passes
      /// every pixel in modes 0, 1 and 2.
      /// </summary>
      public BandParamRGB(int operation) {
        LogicalOp = operation;
        MaximumR=255; MinimumR=0;
        MaximumG=255; MinimumG=0;
        MaximumB=255; MinimumB=0;
        InsideR=true; InsideG=true; InsideB=true;
      }
      /// <summary>
      /// For each channel the maximum comes before the minimum in the parameter list.
      /// </summary>
      public BandParamRGB(int operation, byte maxr, byte minr, bool insider,
       byte maxg, byte ming, bool insideg, byte maxb, byte minb, bool insideb) {
        LogicalOp = operation;
        MaximumR=maxr; MinimumR=minr;
        MaximumG=maxg; MinimumG=ming;
        MaximumB=maxb; MinimumB=minb;
        InsideR=insider; InsideG=insideg; InsideB=insideb;
      }
			public void Operation(byte r, byte g, byte b, out byte R, out byte G, out byte B) {
				if(LogicalOp!=0) {
					int comebackflag=0;
					// A channel scores 1 when its range test agrees with its Inside flag, so
					// comebackflag counts passing channels from 0 to 3. Any LogicalOp other than
					// 0, 1 or 2 falls through to the black branch.
					comebackflag+=InsideR== ((r<MinimumR || r>MaximumR)?false:true) ? 1:0;
					comebackflag+=InsideG== ((g<MinimumG || g>MaximumG)?false:true) ? 1:0;
					comebackflag+=InsideB== ((b<MinimumB || b>MaximumB)?false:true) ? 1:0;
					if((LogicalOp==1 && comebackflag==3) || (LogicalOp==2 && comebackflag>0)) {
						R=r; G=g; B=b;
					}
					else {
						R=0; G=0; B=0;
					}
				}
				else {
					// Mode 0 zeroes only the failing channels. Example: a red band of 100..200
					// with inside set turns r=50 into R=0, while g and b pass with the default
					// ranges.
					R=InsideR== ((r<MinimumR || r>MaximumR)?false:true) ? r:(byte)0;
					G=InsideG== ((g<MinimumG || g>MaximumG)?false:true) ? g:(byte)0;
					B=InsideB== ((b<MinimumB || b>MaximumB)?false:true) ? b:(byte)0;
				}
			}

      /// <summary>
      /// Restores the same values as the one-argument constructor, with LogicalOp 0.
      /// </summary>
      public void Reset() {
				LogicalOp = 0;
        MaximumR=255; MinimumR=0;
        MaximumG=255; MinimumG=0;
        MaximumB=255; MinimumB=0;
        InsideR=true; InsideG=true; InsideB=true;
      }
    }
    /// <summary>
    /// HSV counterpart with hue 0..359 and S, V 0..255 on RGB2HSV's scales. Modes 1 and 2 work like
    /// BandParamRGB on the three HSV tests. Mode 0 tests only hue and desaturates pixels whose hue
    /// fails, so the S and V ranges play no part there.
    /// </summary>
    public struct BandParamHSV {
      public int  LogicalOp; // 論理演算
      public int  MaximumH; // 最大値
      public int  MinimumH; // 最小値
      public int  MaximumS; // 最大値
      public int  MinimumS; // 最小値
      public int  MaximumV; // 最大値
      public int  MinimumV; // 最小値
      public bool InsideH; // true=in false=out
      public bool InsideS; // true=in false=out
      public bool InsideV; // true=in false=out
      public BandParamHSV(int operation) {
        LogicalOp = operation;
        MaximumH=359; MinimumH=0;   // Hue
        MaximumS=255; MinimumS=0;   // Saturation
        MaximumV=255; MinimumV=0;   // Value
        InsideH=true; InsideS=true; InsideV=true; // true=in false=out
      }
      public BandParamHSV(int operation, int maxh, int minh, bool insideh,
       int maxs, int mins, bool insides, int maxv, int minv, bool insidev) {
        LogicalOp = operation;
        MaximumH=maxh; MinimumH=minh;
        MaximumS=maxs; MinimumS=mins;
        MaximumV=maxv; MinimumV=minv;
        InsideH=insideh; InsideS=insides; InsideV=insidev; // true=in false=out
      }
			public void Operation(byte r, byte g, byte b, out byte R, out byte G, out byte B) {
				int h, s, v;
				Imaging7.RGB2HSV(r, g, b, out h, out s, out v);
				if(LogicalOp!=0) {
					int comebackflag=0;
					comebackflag+=InsideH== ((h<MinimumH || h>MaximumH)?false:true) ? 1:0;
					comebackflag+=InsideS== ((s<MinimumS || s>MaximumS)?false:true) ? 1:0;
					comebackflag+=InsideV== ((v<MinimumV || v>MaximumV)?false:true) ? 1:0;
					if((LogicalOp==1 && comebackflag==3) || (LogicalOp==2 && comebackflag>0)) {
						R=r; G=g; B=b;
					}
					else {
						R=0; G=0; B=0;
					}
				}
				else {
					// Setting s to 0 makes HSV2RGB return v for every channel, so a failing hue
					// turns the pixel into the gray of its largest channel. Example: pure red
					// (255,0,0) outside the hue band becomes (255,255,255).
					if(InsideH!=((h<MinimumH || h>MaximumH)?false:true)) { s=0; } // Hue範囲外置き換え
					int tmpr, tmpg, tmpb;
					Imaging7.HSV2RGB(h, s, v, out tmpr, out tmpg, out tmpb);
					R=(byte)tmpr; G=(byte)tmpg; B=(byte)tmpb;
				}
			}

      public void Reset() {
        LogicalOp = 0;
        MaximumH=359; MinimumH=0;
        MaximumS=255; MinimumS=0;
        MaximumV=255; MinimumV=0;
        InsideH=true; InsideS=true; InsideV=true;
      }
    }
    /// <summary>
    /// Applies param.Operation to every pixel in place and leaves alpha untouched; param is
    /// received by value.
    /// </summary>
    public static int BandPassRGB(Bitmap bmp, BandParamRGB param)
    {
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);

			// 画像処理
		  byte bp_r, bp_g, bp_b;
			for(int p=0; p < buffsize; p+=4) {
				byte b=newbuff[p];
				byte g=newbuff[p+1];
				byte r=newbuff[p+2];
        param.Operation(r, g, b, out bp_r, out bp_g, out bp_b);
        newbuff[p]  =bp_b;
        newbuff[p+1]=bp_g;
        newbuff[p+2]=bp_r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
        }

    /// <summary>
    /// Same loop as BandPassRGB; each pixel costs one RGB-to-HSV conversion, plus a conversion back
    /// in LogicalOp 0.
    /// </summary>
    public static int BandPassHSV(Bitmap bmp, BandParamHSV param)
    {
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
		  byte bp_r, bp_g, bp_b;
			for(int p=0; p < buffsize; p+=4) {
				byte b=newbuff[p];
				byte g=newbuff[p+1];
				byte r=newbuff[p+2];
				param.Operation(r, g, b, out bp_r, out bp_g, out bp_b);
		    newbuff[p]  =bp_b;
		    newbuff[p+1]=bp_g;
		    newbuff[p+2]=bp_r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // エンボス加工
    public static int Emboss(Bitmap bmp)
    {
			// Converts to gray in place, then replaces each pixel with 128 plus the summed
			// horizontal and vertical Prewitt differences, so flat areas become mid-gray.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// GrayScale
			int r, g, b, gray;
		  byte gray_b;
			for(int p=0; p < buffsize; p+=4) {
				b=newbuff[p];
				g=newbuff[p+1];
				r=newbuff[p+2];
				gray=((r * 77 - 32640) + (g * 150) + (b * 29) >> 8) + 128;
				gray_b=(byte)_MinMax256(gray);
		    newbuff[p]  =gray_b; // B
		    newbuff[p+1]=gray_b; // G
		    newbuff[p+2]=gray_b; // R
			}
			// エンボス加工
			byte[] outbuff;
			// The filter reads only the blue byte, which holds the gray value after the loop
			// above. Its output is a new buffer with alpha 255 for every pixel.
			Filter3x3Buff blockbuff=new Filter3x3Buff(newbuff, bdata_write.Stride, bmp.Width, bmp.Height);
			_Matrix3x3_PrewittGrayOperation(blockbuff, out outbuff);
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(outbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // 輪郭抽出
    public static int ContourDefinition(Bitmap bmp, int mode, int threshold)
    {
			// Keeps original colours only where the gray Laplacian crosses the threshold and
			// paints all other pixels white, with alpha 255 everywhere. Mode 0 tests both signs, 1
			// only positive responses (pixel brighter than its neighbours) and 2 only negative
			// ones.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(mode < 0 || mode > 2) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] normalbuff=new byte[buffsize];
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, normalbuff, 0, buffsize);
			// GrayScale
			int r, g, b, gray; byte gray_b;
			for(int p=0; p < buffsize; p+=4) {
				b=normalbuff[p]; g=normalbuff[p+1]; r=normalbuff[p+2];
				// Only the blue byte of newbuff receives the gray value, since the Laplacian step
				// reads that byte alone; the other bytes of newbuff stay 0.
				gray=((r * 77 - 32640) + (g * 150) + (b * 29) >> 8) + 128;
				gray_b=(byte)_MinMax256(gray);
		    newbuff[p]=gray_b; // B
			}
			// 輪郭抽出処理
			byte[] outbuff;
			Filter3x3Buff blockbuff=new Filter3x3Buff(newbuff, bdata_write.Stride, bmp.Width, bmp.Height);
			// threshold is compared with the undivided response, 4*centre minus the four edge
			// neighbours, which spans -1020..1020.
			_Matrix3x3_LaplacianY2RGBOperation(blockbuff, normalbuff, mode, threshold, out outbuff);
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(outbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // ポスタリゼーション
    public static int Posterization(Bitmap bmp, int rbits, int gbits, int bbits)
    {
			// Keeps the top rbits, gbits and bbits of each channel and adds half a quantisation
			// step so every level sits mid-bucket; 8 bits for all three returns early unchanged.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(rbits < 1 || rbits > 8 || gbits < 1 || gbits > 8 || bbits < 1 || bbits > 8) {
				return(-1);
			}
			if(rbits==8 && gbits==8 && bbits==8) { return(0); }
			int mask_b=0xff, mask_g=0xff, mask_r=0xff;
			int halfstep_b=0, halfstep_g=0, halfstep_r=0;
      // Example bbits=3: the mask is (0xff>>5)<<5 = 0xE0 and halfstep is 2^4 = 16, so 100 becomes
      // 96+16 = 112. At 7 bits the half step would be 0.5, so none is added. The top level plus
      // halfstep stays within 255, e.g. at 1 bit 128+64 = 192.
      mask_b=(mask_b>>(8-bbits))<<(8-bbits);
      mask_g=(mask_g>>(8-gbits))<<(8-gbits);
      mask_r=(mask_r>>(8-rbits))<<(8-rbits);
      if(bbits < 7) { halfstep_b=(int)Math.Pow(2.0, 7-bbits); }
      if(gbits < 7) { halfstep_g=(int)Math.Pow(2.0, 7-gbits); }
      if(rbits < 7) { halfstep_r=(int)Math.Pow(2.0, 7-rbits); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				b=(b & mask_b) + halfstep_b; g=(g & mask_g) + halfstep_g; r=(r & mask_r) + halfstep_r;
				newbuff[p]=(byte)b; newbuff[p+1]=(byte)g; newbuff[p+2]=(byte)r;
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }
    // ソラリゼーション
    // 0:round
    // 1:triangle
    // 2:parallelogram
    public static int Solarization(Bitmap bmp, int mode)
    {
			// Applies one of three 256-entry tone curves to B, G and R through a table lookup; see
			// _SolarizeMapping for their shapes.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(mode < 0 || mode > 2) { return(-1); }
			// Map
			byte[] map;
			_SolarizeMapping(mode, out map);
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				newbuff[p]  =map[b];
				newbuff[p+1]=map[g];
				newbuff[p+2]=map[r];
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }
    // モザイク
    public static int Mosaic(Bitmap bmp, Size bsize)
    {
			// Replaces each block of bsize pixels, tiled from the top-left, with the block's
			// average colour; alpha is left unchanged. If the bitmap is smaller than bsize in
			// either direction, the whole image becomes one block.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// Buffer Lock
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// block buffer
			BlockBuffer blockbuff=new BlockBuffer(newbuff, bdata_write.Stride, bmp.Width, bmp.Height);
			// mosaic operation
			Size mosaicsize;
			if(bmp.Width < bsize.Width || bmp.Height < bsize.Height) {
				mosaicsize=new Size(bmp.Width, bmp.Height);
			}
			else {
				mosaicsize=bsize;
			}
			// Blocks running past the right or bottom edge are padded by GetBlock with repeated
			// edge pixels, which weight the average toward that edge; SetBlock writes back only
			// the part inside the image.
			for(int y=0; y < bmp.Height; y+=mosaicsize.Height) {
				for(int x=0; x < bmp.Width; x+=mosaicsize.Width) {
					Color[] blocks=blockbuff.GetBlock(x, y, mosaicsize);
					Color average=blockbuff.CalcAverage(blocks);
					for(int p=0; p < blocks.Length; p++) {
						blocks[p]=average;
					}
					blockbuff.SetBlock(x, y, mosaicsize, blocks);
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // ノイズ除去
    public static int DenoisingByMedianFilter(Bitmap bmp)
    {
			// Replaces each pixel with the 3x3 neighbour whose R+G+B sum is the median of the
			// nine, copying that neighbour's three channels together; alpha becomes 255.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// mask判定
			byte[] outbuff;
			Filter3x3Buff blockbuff=new Filter3x3Buff(newbuff, bdata_write.Stride, bmp.Width, bmp.Height);
			_Matrix3x3_MedianOperation(blockbuff, out outbuff);
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(outbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }
    // 画像加減算
    public static int ImageAdd(Bitmap bmp, Bitmap bmpc, int mode)
    {
			// Mode 0 adds, 1 averages and 2 subtracts bmpc from bmp per channel with clamping; the
			// alpha of bmp is kept.
			if(bmp==null || bmpc==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// The whole bmp buffer size is iterated, and both images are assumed to be the same
			// size.
			if(bmpc.PixelFormat!=PixelFormat.Format32bppRgb &&
			   bmpc.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(mode < 0 || mode > 2) { return(-1); }
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// image add lock
			Rectangle rcc=new Rectangle(Point.Empty, bmpc.Size);
			// bmpc may be 32bpp RGB or ARGB; locking it as ARGB gives both buffers the same
			// four-byte BGRA layout.
			BitmapData bdata_read=bmpc.LockBits(rcc, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			// buffer read
			int buffsizec=bmpc.Width*bmpc.Height*4;
			byte[] newbuffc=new byte[buffsizec];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, newbuffc, 0, buffsizec);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p]; int g=newbuff[p+1]; int r=newbuff[p+2];
				int bb=newbuffc[p]; int bg=newbuffc[p+1]; int br=newbuffc[p+2];
				// Example with b=200 and bb=100: mode 0 gives 255 after clamping, mode 1 gives 150
				// and mode 2 gives 100.
				if(mode==1) { // 平均
					newbuff[p]  =(byte)_MinMax256((b+bb)/2);
					newbuff[p+1]=(byte)_MinMax256((g+bg)/2);
					newbuff[p+2]=(byte)_MinMax256((r+br)/2);
				}
				else if(mode==2) { // 引き算
					newbuff[p]  =(byte)_MinMax256(b-bb);
					newbuff[p+1]=(byte)_MinMax256(g-bg);
					newbuff[p+2]=(byte)_MinMax256(r-br);
				}
				else { // 足し算
					newbuff[p]  =(byte)_MinMax256(b+bb);
					newbuff[p+1]=(byte)_MinMax256(g+bg);
					newbuff[p+2]=(byte)_MinMax256(r+br);
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write); bmpc.UnlockBits(bdata_read);
			return(0);
    }
    // 重ね貼り
    public static int ImageOverwrite(Bitmap bmp, Bitmap bmpc, Color keycolor)
    {
			// bmpc must be 32bpp RGB and is locked as ARGB so it is read with the same byte
			// layout. The key is compared on RGB only, so keycolor's alpha plays no part.
			if(bmp==null || bmpc==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(bmpc.PixelFormat!=PixelFormat.Format32bppRgb) { return(-1); }
			// ビットブロック抽出,書き込み用
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// image add lock
			Rectangle rcc=new Rectangle(Point.Empty, bmpc.Size);
			BitmapData bdata_read=bmpc.LockBits(rcc, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			// buffer read
			int buffsizec=bmpc.Width*bmpc.Height*4;
			byte[] newbuffc=new byte[buffsizec];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, newbuffc, 0, buffsizec);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				byte bb=newbuffc[p+0];
				byte bg=newbuffc[p+1];
				byte br=newbuffc[p+2];
				// Pixels equal to keycolor are skipped so the base
				// shows through. Alpha is left unchanged.
				if(bb != keycolor.B || bg != keycolor.G || br != keycolor.R) { // 抜き色でない
					newbuff[p]  =bb;
					newbuff[p+1]=bg;
					newbuff[p+2]=br;
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write); bmpc.UnlockBits(bdata_read);
			return(0);
		}

		/*======== Ink ========*/

		// 水撒き
    public static int FloodFill4(Bitmap bmp, Point point, Color fillcolor)
    {
    	// Mask 0xFF compares colours exactly.
    	return(FloodFill4(bmp, point, fillcolor, 0xFF));
    }

    /// <summary>
    /// Breadth-first fill over 4-connected neighbours. Pixels connected to the seed whose masked
    /// RGB equals the seed's masked RGB are marked in flag, then painted in a second pass. Only RGB
    /// is written, and fillcolor is never compared during the search, so filling with the seed's
    /// own colour still terminates.
    /// </summary>
    public static int FloodFill4(Bitmap bmp, Point point, Color fillcolor, byte colormask)
    {
      if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			LockBitsBuff lbbuff=new LockBitsBuff(bmp);
			int width=lbbuff.Width, height=lbbuff.Height;
			// mask配列
      byte[,] flag=new byte[width, height];
      // colormask keeps only selected bits of each channel when the seed and candidates are read;
      // e.g. 0xF0 treats (0x12,0x34,0x56) and (0x1F,0x3A,0x5C) as the same colour.
      byte f=1;
      // The seed is flagged before the search so it is painted and is never queued a second time.
      flag[point.X, point.Y]=f;
      // 探索色
      Color col=lbbuff.GetColor(point.X, point.Y, colormask);
      // 水撒きポイントに4つの座標を追加．
      // また，キュー，マスクに格納
      int[] dx={-1, 1, 0, 0}, dy={0, 0, -1, 1};
      Queue q=new Queue();
      q.Enqueue(point);
      while(q.Count > 0) {
        Point p=(Point)q.Dequeue();
        for(int j=0; j < 4; j++) {
          int nx=p.X + dx[j], ny=p.Y + dy[j];
          if((nx < 0) || (nx >= width) || (ny < 0) || (ny >= height)) continue;
          // Flagging at enqueue time rather than dequeue time puts each pixel in the queue at most
          // once, which bounds the queue by the pixel count.
          if(flag[nx, ny]==0 && lbbuff.GetColor(nx, ny, colormask)==col) {
            flag[nx, ny]=f;
            q.Enqueue(new Point(nx, ny));
          }
        }
      }
      // 水を移動
      for(int y=0; y < height; y++) {
        for(int x=0; x < width; x++) {
          if(flag[x, y]==f) {
            lbbuff.SetColor(x, y, fillcolor);
          }
        }
      }
			// UpdateBitmap must run before Unlock, which releases the lock and drops the buffer.
			lbbuff.UpdateBitmap();
			lbbuff.Unlock();
			return(0);
     }

    public static int FloodFill8(Bitmap bmp, Point point, Color fillcolor)
    {
    	return(FloodFill8(bmp, point, fillcolor, 0xFF));
    }

    /// <summary>
    /// Same as FloodFill4 but with 8-connectivity, so diagonally touching pixels join the region.
    /// </summary>
    public static int FloodFill8(Bitmap bmp, Point point, Color fillcolor, byte colormask)
    {
      if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			LockBitsBuff lbbuff=new LockBitsBuff(bmp);
			int width=lbbuff.Width, height=lbbuff.Height;
			// mask配列
      byte[,] flag=new byte[width, height];
      byte f=1;
      flag[point.X, point.Y]=f;
      // 探索色
      Color col=lbbuff.GetColor(point.X, point.Y, colormask);
      // 水撒きポイントに8つの座標を追加．
      // また，キュー，マスクに格納
      int[] dx={-1,  1,  0,  0, -1,  1,  1, -1};
      // The first four dx/dy pairs are the orthogonal neighbours and the last four the diagonals.
      int[] dy={ 0,  0, -1,  1, -1,  1, -1,  1};
      Queue q=new Queue();
      q.Enqueue(point);
      while(q.Count > 0) {
        Point p=(Point)q.Dequeue();
        for(int j=0; j < 8; j++) {
          int nx=p.X + dx[j], ny=p.Y + dy[j];
          if((nx < 0) || (nx >= width) || (ny < 0) || (ny >= height)) continue;
          if(flag[nx, ny]==0 && lbbuff.GetColor(nx, ny, colormask)==col) {
            flag[nx, ny]=f;
            q.Enqueue(new Point(nx, ny));
          }
        }
      }
      // 水を移動
      for(int y=0; y < height; y++) {
        for(int x=0; x < width; x++) {
          if(flag[x, y]==f) {
            lbbuff.SetColor(x, y, fillcolor);
          }
        }
      }
			lbbuff.UpdateBitmap();
			lbbuff.Unlock();
			return(0);
    }

    // 2値化透過色
    public static int SetTransparentColor(Bitmap bmp, Color keycolor)
    {
			// Sets alpha to 0 for pixels whose RGB equals keycolor exactly and leaves every other
			// pixel, alpha included, unchanged.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// key color
			byte c_r=keycolor.R, c_g=keycolor.G, c_b=keycolor.B;
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				byte b=newbuff[p];
				byte g=newbuff[p+1];
				byte r=newbuff[p+2];
				if(b==c_b && g==c_g && r==c_r) { newbuff[p+3]=0; }
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // アルファプレーン反転
    public static int AlphaXOR(Bitmap bmp, Rectangle arect)
    {
			// Inverts alpha inside arect with XOR 0xff, so 255 becomes 0 and 64 becomes 191;
			// running it twice restores the original. Right and Bottom are exclusive, as in
			// Rectangle.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffstride=bdata_write.Stride;
			int buffsize=bdata_write.Stride*bmp.Height;
			byte[] src_bitmap=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, src_bitmap, 0, buffsize);
			// 画像処理
			int buff, index;
			int sx=arect.Left, sy=arect.Top;
			int ex=arect.Right - 1, ey=arect.Bottom - 1;
			for(int py=sy; py <= ey; py++) {
				buff=py*buffstride;
				for(int px=sx; px <= ex; px++) {
					index=px<<2;
					byte a=src_bitmap[buff+index+3];
					src_bitmap[buff+index+3]=(byte)(a ^ 0xff);
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(src_bitmap, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
		}

    // アルファプレーン変調(指定領域)horzline_alpha
    public static int AlphaGradient(Bitmap bmp, Rectangle arect, byte[] alpha)
    {
			// alpha holds four corner values: [0] top-left, [1] top-right, [2] bottom-left and [3]
			// bottom-right of arect. Each row first interpolates its left and right alpha
			// vertically and then fills across, giving a bilinear ramp in integer arithmetic.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			if(alpha.Length!=4) { return(-1); } // x2で左右の２次元配列
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// Alpha値ブロック作成
			byte[] gradient_alpha=new byte[arect.Width*arect.Height];
			int sw_max=arect.Width-1, sh_max=arect.Height-1;
			int gy, rgx, gp=0, outp=0;
			for(gy=0; gy <= sh_max; gy++) {
				// Example: a 3x3 arect with alpha {0,255,0,255} gives every row alpha_a 0 and
				// alpha_b 255, so the middle column becomes (0*1+255*1)/2 = 127.
				int alpha_a=(alpha[0]*(sh_max-gy) + alpha[2]*gy)/sh_max;
				int alpha_b=(alpha[1]*(sh_max-gy) + alpha[3]*gy)/sh_max;
				rgx=0;
				while(rgx <= sw_max) {
					gradient_alpha[gp]=(byte)_MinMax256( (alpha_a*(sw_max-rgx) + alpha_b*rgx)/sw_max );
					rgx++; gp++;
				}
			}
			// 指定領域Alpha値配置
			int buff, index;
			int sx=arect.Left, sy=arect.Top; int ex=arect.Right - 1, ey=arect.Bottom - 1;
			// The row step is Width*4, which equals the stride of a 32bpp lock.
			int bitmapstride=bmp.Width * 4;
			for(int py=sy; py <= ey; py++) {
				buff=py*bitmapstride;
				for(int px=sx; px <= ex; px++) {
					index=px<<2;
					// gradient_alpha is stored row-major over arect, so outp advances in the same
					// order as the py and px loops.
					newbuff[buff+index+3]=gradient_alpha[outp];
					outp++;
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
		}

    // アルファプレーン変調(指定領域)
    public static int AlphaAdjustment(Bitmap bmp, Rectangle arect, byte alpha)
    {
			// Sets the alpha of every pixel inside arect to the given value; colours are
			// untouched.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bmp.Width*bmp.Height*4;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// Alpha値作成
			byte put_alpha=(byte)_MinMax256(alpha);
			// Alpha値セット
			int buff, index;
			int sx=arect.Left, sy=arect.Top; int ex=arect.Right - 1, ey=arect.Bottom - 1;
			int bitmapstride=bmp.Width * 4;
			for(int py=sy; py <= ey; py++) {
				buff=py*bitmapstride;
				for(int px=sx; px <= ex; px++) {
					index=px<<2;
					newbuff[buff+index+3]=put_alpha;
				}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // 上下反転
    public static int FlipBpp1Indexed(Bitmap bmp)
    {
			// Swaps whole rows top-to-bottom in the packed 1bpp buffer, so bits within a row keep
			// their positions. For odd heights the middle row stays in place; e.g. height 5 gives
			// km=2, swapping rows 0 and 4, then 1 and 3.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format1bppIndexed) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int stride=bdata_write.Stride;
			int bmph=bmp.Height;
			int buffsize=stride*bmph;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			int km=bmph/2;
			for(int i=0; i < km; i++) {
				int a=stride * i;
    		int b=stride * (bmph - i - 1);
    		for(int j=0; j < stride; j++) { // 基本１バイトずつ交換
					byte tmp=newbuff[a+j];
					newbuff[a+j]=newbuff[b+j];
					newbuff[b+j]=tmp;
    		}
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // 左右反転
    public static int MirrorBpp1Indexed(Bitmap bmp)
    {
			// Reverses the pixel order within each row of a 1bpp bitmap packed most significant
			// bit first, reading from the last real pixel backwards and writing from bit 7 of byte
			// 0 forwards.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format1bppIndexed) { return(-1); }
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int stride=bdata_write.Stride;
			int bmph=bmp.Height;
			int bmpw=bmp.Width;
			int buffsize=stride*bmph;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, newbuff, 0, buffsize);
			// 画像処理
			byte[] tmpline=new byte[stride];
			for(int y=0; y < bmph; y++) {
				Array.Copy(newbuff, stride*y, tmpline, 0, stride);
				// A fresh zeroed line for each row lets set bits be added without clearing, and
				// leaves the trailing padding bits 0.
				byte[] outline=new byte[stride];
				int index=(bmpw+7)/8-1; // 逆順アクセス
				// sx is the number of unused bits at the end of the last pixel byte, so 1<<sx
				// selects the rightmost real pixel. Example width 10: index=(17/8)-1=1 and sx=6,
				// so mask 0x40 reads pixel 9, then 0x80 reads pixel 8, then byte 0 starts at 0x01.
				int sx=bmpw%8>0? 8-bmpw%8:0;
				int opindex=0; int opindexbit=0;
				byte bitmask=(byte)( 1 << sx );
				byte opindexbitmask=0x80;
				for(int x=0; x < bmpw; x++) {
					if((tmpline[index] & bitmask)!=0) { // pixel on
						outline[opindex]+=opindexbitmask;
					}
					// 逆順アクセス
					if(++sx==8) { // 8pixel転送
						// Moving left past bit 7 steps to the previous byte and restarts at its
						// lowest bit.
						sx=0; bitmask=0x01;
						index--;
					}
					else { // 次のpixel
						bitmask<<=1;
					}
					// 正順アクセス
					if(++opindexbit==8) {
						// Output bits fill from 0x80 downward and move to the next byte after
						// eight pixels.
						opindexbit=0; opindexbitmask=0x80;
						opindex++;
					}
					else {
						opindexbitmask>>=1;
					}
				}
				// 書き戻し
				Array.Copy(outline, 0, newbuff, stride*y, stride);
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(newbuff, 0, bdata_write.Scan0, buffsize);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // 指定地点Finger処理
    public static int FingerMix(Bitmap bmp, Point point, int nbdistance)
    {
			// nbdistance 1 smears a 3x3 area; 0 and 2 both use the 5x5 area.
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1);}
			if(nbdistance < 0 || nbdistance > 2) { return(-1); }
			if(nbdistance==1) {
				_Finger3x3(bmp, point.X, point.Y); // 周囲3x3、中心は変更無し
			}
			else {
				_Finger5x5(bmp, point.X, point.Y); // 周囲5x5、中心は変更無し
			}
			return(0);
    }

    /// <summary>
    /// Works through GetPixel and SetPixel, so the bitmap must not be locked at the time. The
    /// centre colour is read once before any neighbour changes, and neighbours outside the bitmap
    /// are skipped.
    /// </summary>
    private static void _Finger3x3(Bitmap bmp, int cx, int cy)
    {
      Color c=bmp.GetPixel(cx, cy);
      int or=c.R; int og=c.G; int ob=c.B;
      int j=cy - 1; int fi=0;
      while(j <= cy + 1) {
        if(j>=0 &&  j<bmp.Height) {
          int i=cx - 1; int gi=0;
          while(i <= cx + 1) {
            if(i>=0 && i<bmp.Width) {
              // Each neighbour is blended toward the centre colour, weight/10 of its own colour.
              // The centre pixel is left as it is, and the written neighbours become opaque.
              if(j!=cy || i!=cx) {
                c=bmp.GetPixel(i, j);
                // fi+gi is the row-major position in the weight table. Example with weight 8, own
                // R 100 and centre R 200: (100*8+200*2)/10 = 120.
                int w=weight3x3[fi + gi];
                int r=_MinMax256((c.R * w + or * (10 - w)) / 10);
                int g=_MinMax256((c.G * w + og * (10 - w)) / 10);
                int b=_MinMax256((c.B * w + ob * (10 - w)) / 10);
                bmp.SetPixel(i, j, Color.FromArgb(r, g, b));
              }
            }
            i++; gi++;
          }
        }
        j++; fi+=3;
      }
    }
    /// <summary>
    /// Weights are out of 10: corners 8, edges 9, centre 10; the centre entry goes unused because
    /// that pixel is skipped.
    /// </summary>
    private static int[] weight3x3={8, 9, 8, 9, 10, 9, 8, 9, 8};

    private static void _Finger5x5(Bitmap bmp, int cx, int cy)
    {
      Color c=bmp.GetPixel(cx, cy);
      int or=c.R; int og=c.G; int ob=c.B;
      int j=cy - 2; int fi=0;
      while(j <= cy + 2) {
        if(j>=0 &&  j<bmp.Height) {
          int i=cx - 2; int gi=0;
          while(i <= cx + 2) {
            if(i>=0 && i<bmp.Width) {
              if(j!=cy || i!=cx) {
                c=bmp.GetPixel(i, j);
                int w=weight5x5[fi + gi];
                int r=_MinMax256((c.R * w + or * (10 - w)) / 10);
                int g=_MinMax256((c.G * w + og * (10 - w)) / 10);
                int b=_MinMax256((c.B * w + ob * (10 - w)) / 10);
                bmp.SetPixel(i, j, Color.FromArgb(r, g, b));
              }
            }
            i++; gi++;
          }
        }
        j++; fi+=5;
      }
    }
    /// <summary>
    /// The 5x5 weights fall from 10 at the centre to 6 at the corners, so the outermost pixels take
    /// up to 40% of the centre colour.
    /// </summary>
    private static int[] weight5x5={6, 7, 8, 7, 6, 7, 8, 9, 8, 7, 8, 9, 10, 9, 8, 7, 8, 9, 8, 7, 6, 7, 8, 7, 6};

    /// <summary>
    /// Counts each channel's values over pixels with non-zero alpha and returns the largest single
    /// count across the three channels. The arrays are allocated before the checks, so callers
    /// receive zeroed arrays even when -1 is returned.
    /// </summary>
    public static int Histogram(Bitmap bmp, out int[] hist_r, out int[] hist_g, out int[] hist_b)
    {
			hist_r=new int[256];
			hist_g=new int[256];
			hist_b=new int[256];
			if(bmp==null) { return(-1); }
			if(bmp.PixelFormat!=PixelFormat.Format32bppArgb) { return(-1); }
			// 最大値初期化
			int maxvalue=0;
			// ビットブロック抽出
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// The lock is read-write although the buffer is only read; Stride*Height for a 32bpp
			// lock covers whole pixels, so the loop reads exactly Width*Height entries.
			BitmapData bdata_read=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// 作業用メモリ
			int buffsize=bdata_read.Stride*bmp.Height;
			byte[] newbuff=new byte[buffsize];
			System.Runtime.InteropServices.Marshal.Copy(bdata_read.Scan0, newbuff, 0, buffsize);
			// 画像処理
			for(int p=0; p < buffsize; p+=4) {
				int b=newbuff[p];
				int g=newbuff[p+1];
				int r=newbuff[p+2];
				int a=newbuff[p+3];
				if(a!=0) {
					hist_r[r]=hist_r[r]+1; if(hist_r[r] > maxvalue) { maxvalue=hist_r[r]; }
					hist_g[g]=hist_g[g]+1; if(hist_g[g] > maxvalue) { maxvalue=hist_g[g]; }
					hist_b[b]=hist_b[b]+1; if(hist_b[b] > maxvalue) { maxvalue=hist_b[b]; }
				}
			}
			// Unlock
			bmp.UnlockBits(bdata_read);
			return(maxvalue);
		}

		/*======== Internal Functions ========*/

    private static ImageCodecInfo _GetEncoderInfo(string mimeType)
    {
			// Returns the first installed encoder whose MimeType matches exactly, or null when
			// none does.
			foreach(ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders()) {
				if(ici.MimeType==mimeType) { return(ici); }
			}
			return(null);
    }

    /// <summary>
    /// Clamps to 0..255 so results can be cast to byte without wrapping; e.g. 300 becomes 255 and
    /// -5 becomes 0.
    /// </summary>
    private static int _MinMax256(int val)
    {
      if(val > 255) { return(255); }
      if(val < 0) { return(0); }
      return(val);
    }

    /// <summary>
    /// Fills a 256-entry tone curve and returns 0, or -1 for an unknown mode. Mode 0 has one peak,
    /// mode 1 two and mode 2 three; each peak rises to near 255 and falls back.
    /// </summary>
    private static int _SolarizeMapping(int mode, out byte[] map)
    {
    	map=new byte[256];
    	int l;
    	if(mode==0) {
    		l=0;
    		int j=255;
    		// Mode 0: inputs below 128 map to 2*i (0..254), and inputs from 128 map to
    		// 255-2*(i-128), falling from 255 to 1.
    		for(int i=0; i < 128; i++) {
    			map[i]=(byte)l; map[128+i]=(byte)j;
    			l+=2; if(l > 255) { l=255; }
    			j-=2; if(j < 0) { j=0; }
    		}
    		return(0);
    	}
    	else if(mode==1) {
    		l=0;
    		int k;
    		// Mode 1 repeats one 128-wide tooth twice: rising by 4 from 0 to 252 over 0..63, then
    		// falling by 4 from 255 to 3 over 64..127.
    		for(k=0; k < 64; k++) {
    			map[k]=(byte)l; map[128+k]=(byte)l;
    			l+=4; if(l > 255) { l=255; }
    		}
    		l=255;
    		for(k=64; k < 128; k++) {
    			map[k]=(byte)l; map[128+k]=(byte)l;
    			l-=4; if(l < 0) { l=0; }
    		}
    		return(0);
    	}
    	else if(mode==2) {
    		l=0;
    		int k;
    		// Mode 2 uses three 85-wide teeth: 43 rising steps of 6 (0..252), then 42 falling
    		// steps from 255 down to 9. The teeth cover 0..254, leaving index 255, which is set to
    		// 0 below.
    		for(k=0; k <= 42; k++) {
    			map[  0+k] =(byte)l;
    			map[ 85+k] =(byte)l;
    			map[170+k] =(byte)l;
    			l+=6;
    		}
    		l=255;
    		for(k=43; k <= 84; k++) {
    			map[  0+k] =(byte)l;
    			map[ 85+k] =(byte)l;
    			map[170+k] =(byte)l;
    			l-=6;
    		}
    		map[255]=0;
    		return(0);
    	}
    	return(-1);
		}

		// ガウシアンフィルタ処理
    private static int _GaussianFilter(Bitmap bmp, int filter_index)
    {
    	// Indices 0 and 1 are 3x3 kernels (weighted Gaussian, plain box), and 2 and 3 are their
    	// 5x5 versions. The last element of each array is the divisor, equal to the sum of the
    	// weights, so flat areas keep their value; e.g. the 3x3 box is nine 1s over 9.
    	if(filter_index < 0 || filter_index > 3) { return(-1); }
    	// フィルタ
     	int[][] flt3x3={  // 3x3
     		new int[]{0x25, 0x3d, 0x25, 0x3d, 0x63, 0x3d, 0x25, 0x3d, 0x25, 0x1eb},
    		new int[]{0x1, 0x1, 0x1, 0x1, 0x1, 0x1, 0x1, 0x1, 0x1, 0x9}
    	};
     	int[][] flt5x5={  // 5x5
     		new int[]{0x02, 0x07, 0x0c, 0x07, 0x02,
    			 0x07, 0x1f, 0x34, 0x1f, 0x07,
    			 0x0c, 0x34, 0x7f, 0x34, 0x0c,
    			 0x07, 0x1f, 0x34, 0x1f, 0x07,
    			 0x02, 0x07, 0x0c, 0x07, 0x02,
    			 0x23b },
       	new int[]{0x1, 0x1, 0x1, 0x1, 0x1,
       		0x1, 0x1, 0x1, 0x1, 0x1,
       		0x1, 0x1, 0x1, 0x1, 0x1,
       		0x1, 0x1, 0x1, 0x1, 0x1,
       		0x1, 0x1, 0x1, 0x1, 0x1,
       		0x19}
     		};
    	// Buffer Lock Read
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			// The bitmap is locked in its own format; EdgeEnhance has already required 32bpp ARGB.
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// buffer read
			int bitmap_buffsize_read=bdata_write.Stride*bmp.Height;
			byte[] bitmap_buffer_read=new byte[bitmap_buffsize_read];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, bitmap_buffer_read, 0, bitmap_buffsize_read);
			// フィルタ処理
    	byte[] outbuff;
			// Both kernel paths write a new buffer with alpha 255 for every pixel, so smoothing
			// also makes the bitmap opaque.
			if(filter_index==0 || filter_index==1) { // ３ｘ３Gaussianフィルタ
				Filter3x3Buff blockbuff=new Filter3x3Buff(bitmap_buffer_read, bdata_write.Stride, bmp.Width, bmp.Height);
				_Matrix3x3_Operation(blockbuff, flt3x3[filter_index], out outbuff);
			}
			else { // 指定の５ｘ５Gaussianフィルタ
				// FilterNxNBuff clamps coordinates to the image, so border windows reuse the
				// nearest edge pixels, as Filter3x3Buff does.
				FilterNxNBuff blockbuff=new FilterNxNBuff(bitmap_buffer_read, bdata_write.Stride, bmp.Width, bmp.Height, 5);
				_MatrixNxN_Operation(blockbuff, flt5x5[filter_index-2], out outbuff);
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(outbuff, 0, bdata_write.Scan0, bitmap_buffsize_read);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    // ラプラシアンフィルタ処理
    private static int _LaplacianFilter(Bitmap bmp, int filter_index)
    {
    	// Sharpens by adding a scaled Laplacian to each channel; a smaller divisor from {8, 6, 4,
    	// 2} gives stronger sharpening.
    	if(filter_index < 0 || filter_index > 3) { return(-1); }
			// 処理パラメータ
    	int[] laplacianfilter={8, 6, 4, 2};
    	// Buffer Lock Read
			Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
			BitmapData bdata_write=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
			// buffer read
			int bitmap_buffsize_read=bdata_write.Stride*bmp.Height;
			byte[] bitmap_buffer_read=new byte[bitmap_buffsize_read];
			System.Runtime.InteropServices.Marshal.Copy(bdata_write.Scan0, bitmap_buffer_read, 0, bitmap_buffsize_read);
			// フィルタ処理
			byte[] outbuff;
			Filter3x3Buff blockbuff=new Filter3x3Buff(bitmap_buffer_read, bdata_write.Stride, bmp.Width, bmp.Height);
			// The Laplacian buffer holds clamped non-negative values, so only pixels brighter than
			// their neighbours gain and the others get 0 added. Example: centre 200 with
			// neighbours 100 and divisor 8 gives (800-400)/8 = 50, so 250. The alpha bytes of the
			// original buffer are kept.
			_Matrix3x3_LaplacianOperation(blockbuff, laplacianfilter[filter_index], out outbuff);
			// ラプラシアン加算
			for(int p=0; p < bitmap_buffsize_read; p+=4) {
				int lap_b=outbuff[p+0];
				int lap_g=outbuff[p+1];
				int lap_r=outbuff[p+2];
				int newval_b=bitmap_buffer_read[p+0] + lap_b;
				int newval_g=bitmap_buffer_read[p+1] + lap_g;
				int newval_r=bitmap_buffer_read[p+2] + lap_r;
				bitmap_buffer_read[p+0]=(byte)_MinMax256(newval_b);
				bitmap_buffer_read[p+1]=(byte)_MinMax256(newval_g);
				bitmap_buffer_read[p+2]=(byte)_MinMax256(newval_r);
			}
			// バッファ−＞画像バッファ転送
			System.Runtime.InteropServices.Marshal.Copy(bitmap_buffer_read, 0, bdata_write.Scan0, bitmap_buffsize_read);
			// Unlock
			bmp.UnlockBits(bdata_write);
			return(0);
    }

    /// <summary>
    /// Convolves each channel with a 3x3 kernel and divisor flt[9], writing a packed BGRA buffer of
    /// Stride*Height bytes with alpha 255. The sequential writes rely on Stride being Width*4,
    /// which holds for 32bpp.
    /// </summary>
    private static void _Matrix3x3_Operation(Filter3x3Buff blockbuff, int[] flt, out byte[] outbuff)
    {
    	int maxwidth=blockbuff.Width;
    	int maxheight=blockbuff.Height;
			int outbuffsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[outbuffsize];
			// Let's フィルタ処理
			int obytep=0;
			for(int q=0; q < maxheight; q++) {
				for(int p=0; p < maxwidth; p++) {
				  byte[] bbuff, gbuff, rbuff;
				  bbuff=blockbuff.Get3x3B(p, q);
				  gbuff=blockbuff.Get3x3G(p, q);
				  rbuff=blockbuff.Get3x3R(p, q);
				  // フィルタ計算
				  int outb=(flt[0]*bbuff[0] + flt[1]*bbuff[3] + flt[2]*bbuff[6] +
				            flt[3]*bbuff[1] + flt[4]*bbuff[4] + flt[5]*bbuff[7] +
				  					flt[6]*bbuff[2] + flt[7]*bbuff[5] + flt[8]*bbuff[8]) / flt[9];
				  // The window is row-major while the weights are paired column-wise (flt[1] with
				  // index 3); for the symmetric kernels passed here the result is the same.
				  int outg=(flt[0]*gbuff[0] + flt[1]*gbuff[3] + flt[2]*gbuff[6] +
				            flt[3]*gbuff[1] + flt[4]*gbuff[4] + flt[5]*gbuff[7] +
				  					flt[6]*gbuff[2] + flt[7]*gbuff[5] + flt[8]*gbuff[8]) / flt[9];
				  int outr=(flt[0]*rbuff[0] + flt[1]*rbuff[3] + flt[2]*rbuff[6] +
				            flt[3]*rbuff[1] + flt[4]*rbuff[4] + flt[5]*rbuff[7] +
				  					flt[6]*rbuff[2] + flt[7]*rbuff[5] + flt[8]*rbuff[8]) / flt[9];
				  outbuff[obytep++]=(byte)_MinMax256(outb);
				  outbuff[obytep++]=(byte)_MinMax256(outg);
				  outbuff[obytep++]=(byte)_MinMax256(outr);
				  outbuff[obytep++]=255;
				}
			}
    }

    /// <summary>
    /// General N×N convolution with divisor flt[NxN], producing the same output layout and alpha
    /// 255 as _Matrix3x3_Operation.
    /// </summary>
    private static void _MatrixNxN_Operation(FilterNxNBuff blockbuff, int[] flt, out byte[] outbuff)
    {
    	int maxwidth=blockbuff.Width;
    	int maxheight=blockbuff.Height;
			int outbuffsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[outbuffsize];
			// Let's フィルタ処理
			int obytep=0;
			for(int q=0; q < maxheight; q++) {
				for(int p=0; p < maxwidth; p++) {
				  byte[] bbuff, gbuff, rbuff;
				  bbuff=blockbuff.GetNxNB(p, q);
				  gbuff=blockbuff.GetNxNG(p, q);
				  rbuff=blockbuff.GetNxNR(p, q);
				  int outb=0, outg=0, outr=0;
				  // フィルタ計算
				  for(int k=0; k < blockbuff.NxN; k++) {
					  // flti works out to k itself, so the kernel and the window are both read
					  // row-major.
					  int flti=((k / blockbuff.N)*blockbuff.N + (k % blockbuff.N));
					  outb+=flt[k]*bbuff[flti];
					  outg+=flt[k]*gbuff[flti];
					  outr+=flt[k]*rbuff[flti];
				  }
				  outb/=flt[blockbuff.NxN]; outg/=flt[blockbuff.NxN]; outr/=flt[blockbuff.NxN];
				  outbuff[obytep++]=(byte)_MinMax256(outb);
				  outbuff[obytep++]=(byte)_MinMax256(outg);
				  outbuff[obytep++]=(byte)_MinMax256(outr);
				  outbuff[obytep++]=255;
				}
			}
    }

		/// <summary>
		/// Four-neighbour Laplacian per channel: the result is divided by div_value and clamped, so
		/// negative responses become 0.
		/// </summary>
		private static void _Matrix3x3_LaplacianOperation(Filter3x3Buff blockbuff, int div_value, out byte[] outbuff)
		{
    	int fsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[fsize];
			int ops=0;
			for(int y=0; y < blockbuff.Height; y++) {
				for(int x=0; x < blockbuff.Width; x++) {
				  byte[] bbuff, gbuff, rbuff;
				  bbuff=blockbuff.Get3x3B(x, y);
				  gbuff=blockbuff.Get3x3G(x, y);
				  rbuff=blockbuff.Get3x3R(x, y);
				  // Indices 1, 3, 5 and 7 are the neighbours above, left, right and below the
				  // centre at index 4.
				  int ballproc=bbuff[0x04]*4 - (bbuff[1] + bbuff[3] + bbuff[5] + bbuff[7]);
				  int gallproc=gbuff[0x04]*4 - (gbuff[1] + gbuff[3] + gbuff[5] + gbuff[7]);
				  int rallproc=rbuff[0x04]*4 - (rbuff[1] + rbuff[3] + rbuff[5] + rbuff[7]);
				  outbuff[ops++]=(byte)_MinMax256(ballproc/div_value);
				  outbuff[ops++]=(byte)_MinMax256(gallproc/div_value);
				  outbuff[ops++]=(byte)_MinMax256(rallproc/div_value);
				  outbuff[ops++]=255;
				}
			}
		}

		/// <summary>
		/// Reads only the blue byte of each window and writes the result to B, G and R with alpha
		/// 255.
		/// </summary>
		private static void _Matrix3x3_PrewittGrayOperation(Filter3x3Buff blockbuff, out byte[] outbuff)
		{
    	int fsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[fsize];
			int ops=0;
			for(int y=0; y < blockbuff.Height; y++) {
				for(int x=0; x < blockbuff.Width; x++) {
				  byte[] bbuff;
				  bbuff=blockbuff.Get3x3B(x, y); // R=G=Bで出力
				  // transprocx is the right column minus the left column, and transprocy the
				  // bottom row minus the top row; adding 0x80 centres the output at 128. Example:
				  // a vertical edge with left 0 and right 90 gives 270, which clamps to 255.
				  int transprocx=bbuff[0x02]-bbuff[0x00] + bbuff[0x05]-bbuff[0x03] + bbuff[0x08]-bbuff[0x06];
				  int transprocy=bbuff[0x06]+bbuff[0x07]+bbuff[0x08] - bbuff[0x00]-bbuff[0x01]-bbuff[0x02];
				  byte gsc=(byte)_MinMax256(transprocx + transprocy + 0x80);
				  outbuff[ops++]=gsc;
				  outbuff[ops++]=gsc;
				  outbuff[ops++]=gsc;
				  outbuff[ops++]=255;
				}
			}
		}

		// 輪郭抽出(しきい値より上か下のピクセルのみ残す)
		private static void _Matrix3x3_LaplacianY2RGBOperation(Filter3x3Buff blockbuff, byte[] srcbuff, int mode, int threshold, out byte[] outbuff)
		{
    	// srcbuff must share the layout of blockbuff's buffer, because the same offset ops indexes
    	// both.
    	int fsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[fsize];
			int ops=0;
			for(int y=0; y < blockbuff.Height; y++) {
				for(int x=0; x < blockbuff.Width; x++) {
				  byte[] bbuff;
				  bbuff=blockbuff.Get3x3B(x, y); // R=G=Bで出力
				  int transproc=bbuff[0x04]*4 - (bbuff[1] + bbuff[3] + bbuff[5] + bbuff[7]);
				  bool overflag=false;
				  switch(mode) {
				  	case 0:
						  // Example: threshold 30 and response -40 keep the pixel in mode 0, paint
						  // it white in mode 1 and keep it in mode 2.
						  if(transproc < -threshold || transproc > threshold) { overflag=true; }
				  		break;
					  case 1:
						  if(transproc > threshold) { overflag=true; }
				  		break;
				  	case 2:
						  if(transproc < -threshold) { overflag=true; }
						  break;
				  }
				  if(overflag) {
				  	outbuff[ops+0]=srcbuff[ops+0]; outbuff[ops+1]=srcbuff[ops+1]; outbuff[ops+2]=srcbuff[ops+2];
				  	}
				  else {
				  	outbuff[ops+0]=255; outbuff[ops+1]=255; outbuff[ops+2]=255;
				  }
				  outbuff[ops+3]=255; ops+=4;
				}
			}
		}

		// ３ｘ３MEDIANフィルタ
		private static void _Matrix3x3_MedianOperation(Filter3x3Buff blockbuff, out byte[] outbuff)
		{
    	int fsize=blockbuff.Stride*blockbuff.Height;
			outbuff=new byte[fsize];
			int ops=0;
			// ml is reused for every pixel and fully rewritten before each sort.
			MedianInfo[] ml=new MedianInfo[9];
			for(int y=0; y < blockbuff.Height; y++) {
				for(int x=0; x < blockbuff.Width; x++) {
					// 3x3イメージ
				  byte[] bbuff, gbuff, rbuff;
				  bbuff=blockbuff.Get3x3B(x, y); gbuff=blockbuff.Get3x3G(x, y); rbuff=blockbuff.Get3x3R(x, y);
				  // ３ｘ３ＭＥＤＩＡＮ取得
					for(int i=0; i < 9; i++) { ml[i].SumRGB=bbuff[i] + gbuff[i] + rbuff[i]; ml[i].Index=i; }
				  // ソート
					_MedianBubbleSort(ml, 5);
				  // 代入
					int newindex=ml[4].Index;
				  // After the partial sort, ml[4] holds the fifth-smallest sum, the median of
				  // nine. Its Index chooses which neighbour's B, G and R are copied, so the output
				  // is always a colour taken from the window.
				  outbuff[ops++]=bbuff[newindex]; outbuff[ops++]=gbuff[newindex]; outbuff[ops++]=rbuff[newindex];
				  outbuff[ops++]=255;
				}
			}
		}
    /// <summary>
    /// Pairs a pixel's summed channels with its 0..8 window position so that position survives
    /// sorting.
    /// </summary>
    private struct MedianInfo { public int SumRGB; public int Index; }
    /// <summary>
    /// Each pass bubbles the smallest remaining element down to position l, so loopmax passes leave
    /// the loopmax smallest sums sorted at the front; 5 passes place the median of 9 at index 4.
    /// </summary>
    private static void _MedianBubbleSort(MedianInfo[] al, int loopmax)
    {
			for(int l=0; l < loopmax; l++) {
				for(int c=al.Length-1; c > l; c--) {
					if(al[c-1].SumRGB > al[c].SumRGB) {
						MedianInfo tmp=al[c-1]; al[c-1]=al[c]; al[c]=tmp;
					}
				}
			}
    }

    /// <summary>
    /// Keeps a bitmap locked in its own format from construction until Unlock, together with a
    /// managed copy of its bytes. SetColor edits only the copy, which reaches the bitmap at
    /// UpdateBitmap; that call must come before Unlock. The accessors assume four bytes per pixel.
    /// </summary>
    private class LockBitsBuff
    {
    	Bitmap m_bmp; // バッファ参照
    	byte[] m_buff;
    	BitmapData m_bd;
    	int m_stride, m_width, m_height;
    	public int Stride { get { return(m_stride); } }
    	public int Width { get { return(m_width); } }
    	public int Height { get { return(m_height); } }

    	public LockBitsBuff(Bitmap bmp)
    	{
    		m_bmp=bmp;
    		Rectangle rc=new Rectangle(Point.Empty, bmp.Size);
    		m_bd=bmp.LockBits(rc, ImageLockMode.ReadWrite, bmp.PixelFormat);
    		m_width=bmp.Width;
    		m_height=bmp.Height;
    		m_stride=m_bd.Stride;
    		m_buff=new byte[m_stride * m_height];
    		System.Runtime.InteropServices.Marshal.Copy(m_bd.Scan0, m_buff, 0, m_buff.Length);
    	}

    	public Color GetColor(int x, int y, byte mask)
    	{
    		// x<<2 is x*4 bytes; e.g. (3,2) with stride 400 starts at 812.
    		int p=y*m_stride + (x<<2);
 	  		byte b=(byte)(m_buff[p+0] & mask);
    		byte g=(byte)(m_buff[p+1] & mask);
    		byte r=(byte)(m_buff[p+2] & mask);
    		// The masked colour always has alpha 255, so comparing two results compares RGB only.
    		return(Color.FromArgb(r, g, b));
    	}

    	/// <summary>
    	/// Returns the stored colour with its alpha and no mask.
    	/// </summary>
    	public Color GetAColor(int x, int y)
    	{
    		int p=y*m_stride + (x<<2);
 	  		byte b=m_buff[p+0];
    		byte g=m_buff[p+1];
    		byte r=m_buff[p+2];
    		byte a=m_buff[p+3];
    		return(Color.FromArgb(a, r, g, b));
    	}

    	/// <summary>
    	/// Writes B, G and R only, leaving the existing alpha byte as it is.
    	/// </summary>
    	public void SetColor(int x, int y, Color color)
    	{
    		int p=y*m_stride + (x<<2);
    		m_buff[p+0]=color.B; m_buff[p+1]=color.G;  m_buff[p+2]=color.R;
    	}

    	public void SetAColor(int x, int y, Color color)
    	{
    		int p=y*m_stride + (x<<2);
    		m_buff[p+0]=color.B; m_buff[p+1]=color.G;  m_buff[p+2]=color.R; m_buff[p+3]=color.A;
    	}

    	public void UpdateBitmap()
    	{
	  		System.Runtime.InteropServices.Marshal.Copy(m_buff, 0, m_bd.Scan0, m_buff.Length);
    	}

    	public void Unlock()
    	{
    		m_bmp.UnlockBits(m_bd);
    		// The buffer reference is dropped after unlocking, so the instance cannot be used
    		// again.
    		m_buff=null;
    	}
    }

    // ３ｘ３フィルタ処理用補助ツール
    private class Filter3x3Buff
    {
    	byte[] m_buff;
    	int m_stride, m_width, m_height;
    	public int Stride { get { return(m_stride); } }
    	public int Width { get { return(m_width); } }
    	public int Height { get { return(m_height); } }
    	/// <summary>
    	/// Keeps a reference to the caller's BGRA buffer; the filters write their results to a
    	/// separate buffer, so every window sees unfiltered pixels.
    	/// </summary>
    	public Filter3x3Buff(byte[] buff, int stride, int width, int height)
    	{ m_buff=buff; m_stride=stride; m_width=width; m_height=height; }
    	public byte[] Get3x3B(int x, int y) { return(_Get3x3(x, y, 0)); }
    	public byte[] Get3x3G(int x, int y) { return(_Get3x3(x, y, 1)); }
    	public byte[] Get3x3R(int x, int y) { return(_Get3x3(x, y, 2)); }
			/// <summary>
			/// Returns the 3x3 neighbourhood of one channel in row-major order. Out-of-image
			/// neighbours repeat the nearest edge pixel, also at width or height 1.
			/// </summary>
			private byte[] _Get3x3(int x, int y, int offset)
			{
				byte[] arpix=new byte[9];
				int main_ofs=y*m_stride+(x<<2)+offset;
				// r and d are the steps one pixel right and one row down; they drop to 0 at width
				// or height 1, so the edge cases that add them stay on the single column or row.
				int r=(m_width>1)?4:0, d=(m_height>1)?m_stride:0;
				if(y==0) {
					// The x==0 test comes before x==m_width-1, so a width of 1 takes the left-edge
					// branch.
					if(x==0) {
						arpix[0]=m_buff[main_ofs];
						arpix[1]=m_buff[main_ofs];
						arpix[2]=m_buff[main_ofs+r];
						arpix[3]=m_buff[main_ofs];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs+r];
						arpix[6]=m_buff[main_ofs+d];
						arpix[7]=m_buff[main_ofs+d];
						arpix[8]=m_buff[main_ofs+d+r];
					}
					else if(x==m_width-1) {
						arpix[0]=m_buff[main_ofs-4];
						arpix[1]=m_buff[main_ofs];
						arpix[2]=m_buff[main_ofs];
						arpix[3]=m_buff[main_ofs-4];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs];
						arpix[6]=m_buff[main_ofs+d-4];
						arpix[7]=m_buff[main_ofs+d];
						arpix[8]=m_buff[main_ofs+d];
					}
					else {
						arpix[0]=m_buff[main_ofs-4];
						arpix[1]=m_buff[main_ofs];
						arpix[2]=m_buff[main_ofs+4];
						arpix[3]=m_buff[main_ofs-4];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs+4];
						arpix[6]=m_buff[main_ofs+d-4];
						arpix[7]=m_buff[main_ofs+d];
						arpix[8]=m_buff[main_ofs+d+4];
					}
				}
				else if(y==m_height-1) {
					if(x==0) {
						arpix[0]=m_buff[main_ofs-m_stride];
						arpix[1]=m_buff[main_ofs-m_stride];
						arpix[2]=m_buff[main_ofs-m_stride+r];
						arpix[3]=m_buff[main_ofs];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs+r];
						arpix[6]=m_buff[main_ofs];
						arpix[7]=m_buff[main_ofs];
						arpix[8]=m_buff[main_ofs+r];
					}
					else if(x==m_width-1) {
						arpix[0]=m_buff[main_ofs-m_stride-4];
						arpix[1]=m_buff[main_ofs-m_stride];
						arpix[2]=m_buff[main_ofs-m_stride];
						arpix[3]=m_buff[main_ofs-4];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs];
						arpix[6]=m_buff[main_ofs-4];
						arpix[7]=m_buff[main_ofs];
						arpix[8]=m_buff[main_ofs];
					}
					else {
						arpix[0]=m_buff[main_ofs-m_stride-4];
						arpix[1]=m_buff[main_ofs-m_stride];
						arpix[2]=m_buff[main_ofs-m_stride+4];
						arpix[3]=m_buff[main_ofs-4];
						arpix[4]=m_buff[main_ofs];
						arpix[5]=m_buff[main_ofs+4];
						arpix[6]=m_buff[main_ofs-4];
						arpix[7]=m_buff[main_ofs];
						arpix[8]=m_buff[main_ofs+4];
					}
				}
				else if(x==0) {
					arpix[0]=m_buff[main_ofs-m_stride];
					arpix[1]=m_buff[main_ofs-m_stride];
					arpix[2]=m_buff[main_ofs-m_stride+r];
					arpix[3]=m_buff[main_ofs];
					arpix[4]=m_buff[main_ofs];
					arpix[5]=m_buff[main_ofs+r];
					arpix[6]=m_buff[main_ofs+m_stride];
					arpix[7]=m_buff[main_ofs+m_stride];
					arpix[8]=m_buff[main_ofs+m_stride+r];
				}
				else if(x==m_width-1) {
					arpix[0]=m_buff[main_ofs-m_stride-4];
					arpix[1]=m_buff[main_ofs-m_stride];
					arpix[2]=m_buff[main_ofs-m_stride];
					arpix[3]=m_buff[main_ofs-4];
					arpix[4]=m_buff[main_ofs];
					arpix[5]=m_buff[main_ofs];
					arpix[6]=m_buff[main_ofs+m_stride-4];
					arpix[7]=m_buff[main_ofs+m_stride];
					arpix[8]=m_buff[main_ofs+m_stride];
				}
				else {
					arpix[0]=m_buff[main_ofs-m_stride-4];
					arpix[1]=m_buff[main_ofs-m_stride];
					arpix[2]=m_buff[main_ofs-m_stride+4];
					arpix[3]=m_buff[main_ofs-4];
					arpix[4]=m_buff[main_ofs];
					arpix[5]=m_buff[main_ofs+4];
					arpix[6]=m_buff[main_ofs+m_stride-4];
					arpix[7]=m_buff[main_ofs+m_stride];
					arpix[8]=m_buff[main_ofs+m_stride+4];
				}
				return(arpix);
			}
    }

    // ＮｘＮフィルタ処理用補助ツール
    private class FilterNxNBuff
    {
    	byte[] m_buff;
    	int m_stride, m_width, m_height, m_n, m_n_half, m_n_square;
    	public int N { get { return(m_n); } }
    	public int NxN { get { return(m_n_square); } }
    	public int Stride { get { return(m_stride); } }
    	public int Width { get { return(m_width); } }
    	public int Height { get { return(m_height); } }
    	public FilterNxNBuff(byte[] buff, int stride, int width, int height, int n)
    	{ m_buff=buff; m_stride=stride; m_width=width; m_height=height;
    	  // n is rounded up to an odd size: n=4 gives half 2 and a 5x5 window of 25 entries.
    	  m_n=n; m_n_half=n/2; m_n_square=(m_n_half*2+1)*(m_n_half*2+1);
    	}
    	public byte[] GetNxNB(int x, int y) { return(_GetNxN(x, y, 0)); }
    	public byte[] GetNxNG(int x, int y) { return(_GetNxN(x, y, 1)); }
    	public byte[] GetNxNR(int x, int y) { return(_GetNxN(x, y, 2)); }
			private byte[] _GetNxN(int x, int y, int offset)
			{
				byte[] arpix=new byte[m_n_square];
				Point[] arpt=new Point[m_n_square];
				int yi=y - m_n_half; int p=0;
				while(yi <= y + m_n_half) {
					int xi=x - m_n_half;
					while(xi <= x + m_n_half) {
						arpt[p]=new Point(xi, yi);
						xi++; p++;
					}
					yi++;
				}
				for(p=0; p < m_n_square; p++) {
					// Coordinates outside the image clamp to the nearest edge, so a 5x5 window at
					// (0,0) takes column 0 three times, for x = -2, -1 and 0.
					int tmp_x=Math.Min(Math.Max(0, arpt[p].X), m_width - 1);
					int tmp_y=Math.Min(Math.Max(0, arpt[p].Y), m_height -1);
					int main_ptr=tmp_y*m_stride+(tmp_x<<2)+offset;
					arpix[p]=m_buff[main_ptr];
				}
				return(arpix);
			}
    }

    // モザイク処理用補助ツール
    private class BlockBuffer
    {
    	byte[] m_buff;
    	int m_stride, m_width, m_height;
    	/// <summary>
    	/// Holds the buffer Mosaic passes in by reference, so SetBlock writes straight into the
    	/// array that Mosaic copies back to the bitmap.
    	/// </summary>
    	public BlockBuffer(byte[] buff, int stride, int width, int height)
    	{ m_buff=buff; m_stride=stride; m_width=width; m_height=height; }

			// 指定座標からBlockDataを取得
			public Color[] GetBlock(int xs, int ys, Size bsize)
			{
				// Returns null when the start lies outside the image or the block is larger than
				// the image; Mosaic avoids the latter by shrinking the block to the image size.
				if(xs < 0 || ys < 0 || xs >= m_width || ys >= m_height ||
				   bsize.Width > m_width || bsize.Height > m_height) {
					return(null);
				}
				// 初期化
				Color[] block=new Color[bsize.Width*bsize.Height];
				int bcnt=0;
				for(int y=ys; y < ys+bsize.Height; y++) {
					if(y>=m_height) { // 最終行複写
						for(int x=xs; x < xs+bsize.Width; x++) {
							// Rows past the bottom copy the entry one block row above; there is
							// always a real row before them because ys is below m_height.
							block[bcnt]=block[bcnt-bsize.Width];
							bcnt++;
						}
					}
					else {
						int ptr_stride=y*m_stride;
						for(int x=xs; x < xs+bsize.Width; x++) {
							if(x>=m_width) { // 最終列複写
								// Columns past the right repeat the previous entry, which is the
								// last real pixel of that row.
								block[bcnt]=block[bcnt-1];
							}
							else {
								int p=ptr_stride+(x<<2);
								int b=m_buff[p]; int g=m_buff[p+1]; int r=m_buff[p+2];
								block[bcnt]=Color.FromArgb(r, g, b);
							}
							bcnt++;
						}
					}
				}
				return(block);
			}

			// 指定位置にBlockDataをセット
			public void SetBlock(int xs, int ys, Size bsize, Color[] arcol)
			{
				if(xs < 0 || ys < 0 || xs >= m_width || ys >= m_height ||
				   bsize.Width > m_width || bsize.Height > m_height) {
					return;
				}
				for(int p=0; p < arcol.Length; p++) {
					// p walks the block row-major, and entries falling outside the image are
					// skipped.
					int y=p / bsize.Width, x=p % bsize.Width;
					if(ys+y < m_height && xs+x < m_width) {
						int pp=(ys+y)*m_stride+(xs+x)*4;
						m_buff[pp+0]=arcol[p].B; m_buff[pp+1]=arcol[p].G; m_buff[pp+2]=arcol[p].R;
					}
				}
			}

			// ブロック平均計算
			public Color CalcAverage(Color[] arcol)
			{
				int r=0, g=0, b=0;
				for(int p=0; p < arcol.Length; p++) { r+=arcol[p].R; g+=arcol[p].G;  b+=arcol[p].B; }
				// Integer average per channel; e.g. R values 10, 11 and 12 give 33/3 = 11. Padded
				// entries count like real pixels.
				r=Imaging7._MinMax256(r/arcol.Length); g=Imaging7._MinMax256(g/arcol.Length); b=Imaging7._MinMax256(b/arcol.Length);
				return(Color.FromArgb(r, g, b));
			}
    }
  }
}
