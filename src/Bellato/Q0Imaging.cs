/*
 * Scrambles a 32bpp ARGB bitmap in place by moving or mirroring square tiles, strips, columns or
 * rows, optionally followed by a colour inversion. Each public method returns -1 for a null bitmap
 * or any other pixel format, and 0 otherwise. Most methods clone a region and draw it back through
 * a Graphics, while WinMask and WinRMask copy raw bytes under LockBits into a second buffer.
 * FLMask and CPMask first compute a tile mapping and draw into a copy of the bitmap, so moved
 * tiles do not overwrite tiles not yet read, then copy the result back. Areas too small for a
 * whole block at the right or bottom edge are not moved.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Zalmevio.Imaging;
using Zalmevio.Win32;
using CsWin32 = Zalmevio.Win32.CsWin32;

namespace Bellato
{
	/// <summary>
	/// Holds only static methods and private helper types, with no instance state.
	/// </summary>
	public class Q0Imaging
	{
        #region Q0 encode
        // ****************************************
        // Q0Mask
        // ****************************************
		public static int Q0Mask(Bitmap bmp, int blksize, bool nega)
		{
			if( bmp == null ) return -1;
			if( bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb ) return -1;

            int W = bmp.Width;
            int H = bmp.Height;
            Size   sz;
            // Tiles are square, and blksize must be positive because the loops advance by it.
            sz = new Size(blksize, blksize);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The y + blksize <= H test stops before a partial row of tiles: H=100 and
                // blksize=32 give rows at 0, 32 and 64, leaving the bottom 4 pixels unmoved.
                for (int y = 0; y + blksize <= H; y += blksize)
                {
                    for (int x = 0; x + blksize <= W; x += blksize)
                    {
                        Rectangle R = new Rectangle(new Point(x, y), sz);
                        using (Bitmap b = bmp.Clone(R, bmp.PixelFormat))
                        {
                            // A 180-degree turn undoes itself, so running the method again with
                            // the same blksize restores the tile layout.
                            b.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            g.DrawImage(b, R);
                        }
                    }
                }
            }
            // Inversion runs after the rearrangement and is given the whole bitmap.
            if (nega)
                Imaging7.XOR(bmp, 255, 255, 255);

			return 0;
		}

        // ****************************************
        // GlassMask
        // ****************************************
        public static int GlassMask(Bitmap bmp, int blksize, bool nega)
        {
            if (bmp == null) return -1;
            if (bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb) return -1;

            int W = bmp.Width;
            int H = bmp.Height;
            Size sz;
            // Strips are blksize wide and span the full height.
            sz = new Size(blksize, H);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int x = 0; x + blksize <= W; x += blksize)
                {
                    Rectangle R = new Rectangle(new Point(x, 0), sz);
                    using (Bitmap b = bmp.Clone(R, bmp.PixelFormat))
                    {
                        // Each strip is mirrored left to right, and a strip narrower than blksize
                        // at the right edge is skipped.
                        b.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        g.DrawImage(b, R);
                    }
                }
            }
            if (nega)
                Imaging7.XOR(bmp, 255, 255, 255);

            return 0;
        }

        // ****************************************
        // GlassRMask
        // ****************************************
        public static int GlassRMask(Bitmap bmp, int blksize, bool nega)
        {
            if (bmp == null) return -1;
            if (bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb) return -1;

            int W = bmp.Width;
            int H = bmp.Height;
            Size sz;
            // Strips span the full width and are blksize tall.
            sz = new Size(W, blksize);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int y = 0; y + blksize <= H; y += blksize)
                {
                    Rectangle R = new Rectangle(new Point(0, y), sz);
                    using (Bitmap b = bmp.Clone(R, bmp.PixelFormat))
                    {
                        // Rotate180FlipX amounts to mirroring each strip top to bottom.
                        b.RotateFlip(RotateFlipType.Rotate180FlipX);
                        g.DrawImage(b, R);
                    }
                }
            }
            if (nega)
                Imaging7.XOR(bmp, 255, 255, 255);

            return 0;
        }

        // ****************************************
        // WinMask
        // ****************************************
		public static int WinMask(Bitmap bmp, bool nega)
		{
			if( bmp == null ) return -1;
			if( bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb ) return -1;
			
			// Index y is the destination column within a group of 16, and tbl[y] is the source
			// column: for x=16, column 16 takes column 28 and column 17 takes column 24.
			int[] tbl = new int[16] { 12, 8, 6, 15, 9, 13, 2, 11, 1, 4, 14, 7, 0, 5, 10, 3 };

			Rectangle rect  = new Rectangle(0, 0, bmp.Width, bmp.Height);
			System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
           
			// Copies the whole locked buffer, including any row padding, so offsets can use stride
			// * row.
			int bytes  = bmpData.Stride * bmp.Height;
			byte[] rgbValues = new byte[bytes];
			Marshal.Copy(bmpData.Scan0, rgbValues, 0, bytes);

			int w		= bmp.Width;
			int h		= bmp.Height;
			int stride  = bmpData.Stride;
			// Writes go to a copy, so every read sees the original pixels even after its column
			// has been written.
			byte[] newrgbValues = (byte[])rgbValues.Clone();

			// Only full groups of 16 columns are touched: with w=40, columns 32 to 39 are neither
			// moved nor inverted.
			for(int x=0; x+16<=w; x+=16)
			{
				for(int y=0; y<16; y++)
				{	
					// Each pixel is 4 bytes, so column c starts at byte c * 4 within its row.
					int n = (x + tbl[y]) * 4;
					int m = (x + y) * 4;
					
					for(int i=0; i<h; i++)
					{	
						int n2 = stride * i + n;
						int m2 = stride * i + m;
						if( nega )
						{
							// With nega, the first three bytes of each pixel (blue, green and red
							// in this format's memory order) are inverted, and the alpha byte is
							// copied unchanged.
							newrgbValues[m2++] = (byte)(rgbValues[n2++] ^ 255);
							newrgbValues[m2++] = (byte)(rgbValues[n2++] ^ 255);
							newrgbValues[m2++] = (byte)(rgbValues[n2++] ^ 255);
							newrgbValues[m2++] = rgbValues[n2++];
						}
						else
						{
							newrgbValues[m2++] = rgbValues[n2++];
							newrgbValues[m2++] = rgbValues[n2++];
							newrgbValues[m2++] = rgbValues[n2++];
							newrgbValues[m2++] = rgbValues[n2++];
						}
					}
				}
			}
			
			// Only this write-back before UnlockBits changes bmp, because the arrays are working
			// copies.
			Marshal.Copy(newrgbValues, 0, bmpData.Scan0, bytes);

			bmp.UnlockBits(bmpData);
			
			return 0;
		}

        // ****************************************
        // WinRMask
        // ****************************************
		public static int WinRMask(Bitmap bmp, bool nega)
		{
			if( bmp == null ) return -1;
			if( bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb ) return -1;
			
			int[] tbl = new int[16] { 12, 8, 6, 15, 9, 13, 2, 11, 1, 4, 14, 7, 0, 5, 10, 3 };

			Rectangle rect  = new Rectangle(0, 0, bmp.Width, bmp.Height);
			System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
           
			int bytes  = bmpData.Stride * bmp.Height;
			byte[] rgbValues = new byte[bytes];
			Marshal.Copy(bmpData.Scan0, rgbValues, 0, bytes);

			int w		= bmp.Width;
			int h		= bmp.Height;
			int stride  = bmpData.Stride;
			byte[] newrgbValues = (byte[])rgbValues.Clone();

			// Applies WinMask's permutation to rows instead: row y+i takes row y+tbl[i], and rows
			// past the last full group of 16 are untouched.
			for(int y=0; y+16<=h; y+=16)
			{
				for(int i=0; i<16; i++)
				{	
					int n = stride * (y + tbl[i]);
					int m = stride * (y + i);
					
					// Copies w pixels from the start of the row, so any padding bytes past w*4
					// keep their cloned values.
					for(int x=0; x<w; x++)
					{	
						if( nega )
						{
							newrgbValues[m++] = (byte)(rgbValues[n++] ^ 255);
							newrgbValues[m++] = (byte)(rgbValues[n++] ^ 255);
							newrgbValues[m++] = (byte)(rgbValues[n++] ^ 255);
							newrgbValues[m++] = rgbValues[n++];
						}
						else
						{
							newrgbValues[m++] = rgbValues[n++];
							newrgbValues[m++] = rgbValues[n++];
							newrgbValues[m++] = rgbValues[n++];
							newrgbValues[m++] = rgbValues[n++];
						}
					}
				}
			}
			
			Marshal.Copy(newrgbValues, 0, bmpData.Scan0, bytes);

			bmp.UnlockBits(bmpData);
			
			return 0;
		}

        // ****************************************
        // FLMask
        // ****************************************
		public static int FLMask(Bitmap bmp, int blksize, bool nega)
		{
			if( bmp == null ) return -1;
			if( bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb ) return -1;
			
			// B starts as a copy of bmp, so pixels outside the whole tiles keep their values when
			// B is copied back.
			Bitmap B = new Bitmap(bmp);

			int xsize = bmp.Width/blksize;
			int ysize = bmp.Height/blksize;
			int size = xsize * ysize;

			// Tile indexes are row-major, index = row * xsize + column.
			FLStruct[] FL = new FLStruct[size];
			for(int i=0; i<size; i++) FL[i] = new FLStruct(0, 0);

			int n=0, cnt=0, flag=0;
			// The spiral starts at the bottom-left tile and runs right, up, left and down, each
			// leg shorter as n grows, until size tiles are listed. With xsize=3 and ysize=2 it
			// yields 3, 4, 5, 2, 1, 0.
			int p = (ysize-1)*xsize;
			while( true )
			{
				if(xsize-n > 0)
				{
					for(int k=0; k<(xsize-n); k++)
					{
						FL[cnt++].N = p + k; if(cnt==size){flag=1; break;}
					}
					if(flag==1)break;
				}
				p = FL[cnt-1].N - xsize; ++n;
				if(ysize-n > 0)
				{
					for(int k=0; k<(ysize-n); k++)
					{
						FL[cnt++].N = p - (k*xsize); if(cnt==size){flag=1; break;}
					}
					if(flag==1)break;
				}
				p = FL[cnt-1].N - 1;
				if(xsize-n > 0)
				{
					for(int k=0; k<(xsize-n); k++)
					{
						FL[cnt++].N = p - k; if(cnt==size){flag=1; break;}
					}
					if(flag==1)break;
				}
				p = FL[cnt-1].N + xsize; ++n;
				if(ysize-n > 0)
				{
					for(int k=0; k<(ysize-n); k++)
					{
						FL[cnt++].N = p + (k*xsize); if(cnt==size){flag=1; break;}
					}
					if(flag==1)break;
				}
				p = FL[cnt-1].N + 1;	
			}

			// Gives each entry the tile found at the mirrored spiral position, so after sorting by
			// ID, the k-th spiral tile lands on the (size-1-k)-th. In the 3x2 case tiles 0, 1, 2
			// go to 3, 4, 5 and tiles 3, 4, 5 go to 0, 1, 2, and reversing twice restores the
			// image.
			for(int i=0; i<size; i++)
				FL[i].ID = FL[size-i-1].N;

			// The IDs are distinct tile indexes, so the sort leaves the entry with ID i at
			// position i, and FL[i].N is the destination of tile i.
			Array.Sort(FL, new FLStructSort());

			using (Graphics g = Graphics.FromImage(B))
			{
				for(int i=0; i<size; i++)
				{
					int n1  = FL[i].N;
					int x1  = (i%xsize)*blksize;
					int y1  = (i/xsize)*blksize;
					int x2  = (n1%xsize)*blksize;
					int y2  = (n1/xsize)*blksize;

					Rectangle R1 = new Rectangle(x1, y1, blksize, blksize);
					Rectangle R2 = new Rectangle(x2, y2, blksize, blksize);
					Bitmap b = bmp.Clone(R1, bmp.PixelFormat);
					g.DrawImage(b, R2);
					b.Dispose();
				}
			}

			Imaging7.CopyBitmap(B, 0, 0, bmp, 0, 0, bmp.Width, bmp.Height);
			B.Dispose();

			if( nega )
				Imaging7.XOR(bmp, 255 ,255 ,255);
			
			return 0;
		}
		
		/// <summary>
		/// N is a tile index, and ID is the sort key that decides the entry's position in FL.
		/// </summary>
		private struct FLStruct
		{
			public int N;
			public int ID;
			public FLStruct(int n, int id) {N=n; ID=id;}
		}

		/// <summary>
		/// Orders entries by ascending ID; the subtraction stays small because IDs run from 0 to
		/// size-1.
		/// </summary>
		private class FLStructSort : System.Collections.IComparer
		{
			public int Compare(Object x, Object y)
			{
				 FLStruct px = (FLStruct)x;
				 FLStruct py = (FLStruct)y;
				 return px.ID - py.ID;
			}
		}

        // ****************************************
        // CPMask
        // ****************************************
		static byte[] CPTbl = {16, 23, 19, 21, 9, 8, 10, 20, 6, 5, 22, 2, 13, 3, 1, 4, 25, 12, 15, 14, 18, 7, 11, 24, 17, 26};
		/// <summary>
		/// cpcode must have a non-zero length and use only the letters A to Z, since each character
		/// minus 'A' indexes the 26-entry CPTbl.
		/// </summary>
		public static int CPMask(Bitmap bmp, int blksize, string cpcode, bool nega)
		{
			if( bmp == null ) return -1;
			if( bmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb ) return -1;
			
			Bitmap B = new Bitmap(bmp);

			int xsize = bmp.Width/blksize;
			int ysize = bmp.Height/blksize;
			int size = xsize * ysize;

			// MK maps a slot to the step i that claimed it, and -1 marks a free slot.
			int[] MK = new int[size];
			CPStruct[] CP = new CPStruct[size];

			for(int i=0; i<size; i++){MK[i] = -1; CP[i] = new CPStruct(i, 0);}

			int n;
			int wlen = CsWin32.CsStrlen(cpcode);
			n = size-1;
			// cmd starts at wlen + size % wlen and grows by one per step, so size=6 with a
			// 4-letter code gives 6, 7, 8 and so on.
			int cmd = wlen + size % wlen;

			for(int i=0; i<size; ++i)
			{
				// Each step advances n by the table value for the current code letter plus cmd,
				// then wraps it into 0..size-1.
				n = CPTbl[cpcode[i % wlen] - 'A'] + n + cmd;

				if(n >= size) n = n % size;
				
				// On a taken slot, odd steps probe downward (from 0 to size-1) and even steps
				// probe upward (from size-1 to 0). With size=4, an odd i and slot 2 taken, slot 1
				// is tried next. A free slot always exists because only i slots are taken.
				while( MK[n] != -1 )
				{
					if((i&1) != 0)
					{
						if(n == 0) n = size; --n;
					}
					else
					{
						if((n=n+1) >= size)n = 0;
					}
				}
				MK[n] = i; cmd++;
			}
			
			// Swaps the tiles named from both ends of MK inward: MK[0] with MK[size-1], MK[1] with
			// MK[size-2], and so on. With an odd size the middle tile keeps the N it was
			// initialised with, its own index.
			for(int i=0, j=size-1; i<j; i++, --j)
			{
				CP[MK[i]].N = MK[j];
				CP[MK[j]].N = MK[i];
				// Both tiles are marked when the two swapped slots differ in parity.
				if( ((MK[i]^MK[j])&1) != 0 )
				{
					CP[MK[i]].Flag = 1;
					CP[MK[j]].Flag = 1;
				}
			}

			using (Graphics g = Graphics.FromImage(B))
			{
				for(int i=0; i<size; i++)
				{
					int n1  = CP[i].N;
					int x1  = (i%xsize)*blksize;
					int y1  = (i/xsize)*blksize;
					int x2  = (n1%xsize)*blksize;
					int y2  = (n1/xsize)*blksize;

					Rectangle R1 = new Rectangle(x1, y1, blksize, blksize);
					Rectangle R2 = new Rectangle(x2, y2, blksize, blksize);
					Bitmap b = bmp.Clone(R1, bmp.PixelFormat);
					if( CP[i].Flag != 0 )
					{
						// Mirroring top to bottom and then turning 90 degrees clockwise transposes
						// the square tile across its main diagonal, which undoes itself just as
						// the swap does.
						b.RotateFlip(RotateFlipType.Rotate180FlipX);
						b.RotateFlip(RotateFlipType.Rotate90FlipNone);
					}
					g.DrawImage(b, R2);
					b.Dispose();
				}
			}

			Imaging7.CopyBitmap(B, 0, 0, bmp, 0, 0, bmp.Width, bmp.Height);
			B.Dispose();

			if( nega )
				Imaging7.XOR(bmp, 255 ,255 ,255);
			
			return 0;
		}

		/// <summary>
		/// N is the destination tile index, and Flag marks a tile to be transposed.
		/// </summary>
		private struct CPStruct
		{
			public int N;
			public byte Flag;
			public CPStruct(int n, byte flag) {N=n; Flag=flag;}
		}
        #endregion
    }
}
