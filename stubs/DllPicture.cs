// Stand-in for the maker's DllPicture library, which no package registry serves. It holds only
// the members that src/ calls, each doing the work that its callers need.
using System;
using System.IO;

namespace DllPicture
{
    public static class CImage
    {
        /// <summary>
        /// The file's bytes in memory, so the file itself stays free to be rewritten.
        /// </summary>
        public static Stream GetImageStream(string fileName)
        {
            return new MemoryStream(File.ReadAllBytes(fileName));
        }
    }

    /// <summary>
    /// The pixel data of a BMP, handed on as a 24-bit BMP.
    /// </summary>
    public class CDIBData
    {
        int Width;
        int Height;
        int BitCount;
        byte[] Pixels;

        /// <summary>
        /// Reads the file header, an info header of any size, and the pixel data from the file
        /// header's offset.
        /// </summary>
        public void SetDIBData(Stream stream)
        {
            BinaryReader Reader = new BinaryReader(stream);
            byte[] Header = Reader.ReadBytes(30);
            int Offset = BitConverter.ToInt32(Header, 10);
            Width = BitConverter.ToInt32(Header, 18);
            Height = BitConverter.ToInt32(Header, 22);
            BitCount = BitConverter.ToUInt16(Header, 28);
            stream.Position = Offset;
            Pixels = Reader.ReadBytes(Stride(BitCount) * Math.Abs(Height));
        }

        /// <summary>
        /// A whole 24-bit BMP of the image: each pixel keeps its blue, green and red bytes, rows are
        /// padded to 4 bytes and the height keeps its sign.
        /// </summary>
        public Stream GetBitMapDataAll()
        {
            int SrcStride = Stride(BitCount);
            int DstStride = Stride(24);
            int Rows = Math.Abs(Height);
            int ImageSize = DstStride * Rows;
            MemoryStream Result = new MemoryStream();
            BinaryWriter Writer = new BinaryWriter(Result);

            Writer.Write((UInt16)0x4D42);
            Writer.Write(14 + 40 + ImageSize);
            Writer.Write(0);
            Writer.Write(14 + 40);
            Writer.Write(40);
            Writer.Write(Width);
            Writer.Write(Height);
            Writer.Write((UInt16)1);
            Writer.Write((UInt16)24);
            Writer.Write(0);
            Writer.Write(ImageSize);
            Writer.Write(new byte[16]);

            byte[] Row = new byte[DstStride];
            for (int y = 0; y < Rows; y++)
            {
                for (int x = 0; x < Width; x++)
                    Array.Copy(Pixels, y * SrcStride + x * BitCount / 8, Row, x * 3, 3);
                Writer.Write(Row);
            }

            Writer.Flush();
            Result.Position = 0;
            return Result;
        }

        int Stride(int bitCount)
        {
            return (Width * bitCount + 31) / 32 * 4;
        }
    }
}
