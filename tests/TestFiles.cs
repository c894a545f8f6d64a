/*
 * Reflection helpers reach the forms' instance fields and methods by name, public or not. WriteBmp
 * builds uncompressed BMP files whose pixel colours Bgra computes from position, so tests can
 * check converted pixels against the same formula.
 */
using System;
using System.IO;
using System.Reflection;

namespace Auto32To24Bmp.Tests
{
    /// <summary>
    /// Reaches the forms' private members, and writes the BMP files that the tests search and convert.
    /// </summary>
    static class TestFiles
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static object Call(object target, string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, which ends here as a
            // NullReferenceException; static members aren't found, as Flags lacks Static.
            return target.GetType().GetMethod(name, Flags).Invoke(target, args);
        }

        internal static object Get(object target, string name)
        {
            return target.GetType().GetField(name, Flags).GetValue(target);
        }

        internal static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Flags).SetValue(target, value);
        }

        internal static string NewFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        /// <summary>
        /// The colour of each pixel, with y counted from the top row.
        /// </summary>
        internal static byte[] Bgra(int x, int y)
        {
            // Example: x=1, y=2 gives blue 42, green 140, red 110; alpha is only written at 32
            // bits, and larger sizes wrap in the byte casts.
            return new byte[] { (byte)(x * 40 + y), (byte)(200 - y * 30), (byte)(x * 10 + 100), 0x80 };
        }

        /// <summary>
        /// Writes an uncompressed BMP; a negative height stores the rows top-down.
        /// </summary>
        internal static string WriteBmp(string fileName, int width, int height, int bitCount)
        {
            int Rows = Math.Abs(height);
            // Rows pad to 4 bytes: width 5 at 24 bits needs 15 bytes, so Stride is (120+31)/32*4 =
            // 16.
            int Stride = (width * bitCount + 31) / 32 * 4;
            using (BinaryWriter Writer = new BinaryWriter(File.Create(fileName)))
            {
                Writer.Write((UInt16)0x4D42);
                Writer.Write(54 + Stride * Rows);
                Writer.Write(0);
                Writer.Write(54);
                Writer.Write(40);
                Writer.Write(width);
                Writer.Write(height);
                Writer.Write((UInt16)1);
                Writer.Write((UInt16)bitCount);
                // Zeroes for compression, image size, both resolutions and both colour counts, 6
                // fields of 4 bytes.
                Writer.Write(new byte[24]);
                for (int Row = 0; Row < Rows; Row++)
                {
                    byte[] Line = new byte[Stride];
                    for (int x = 0; x < width; x++)
                        Array.Copy(Bgra(x, height < 0 ? Row : Rows - 1 - Row), 0, Line, x * bitCount / 8, bitCount / 8);
                    Writer.Write(Line);
                }
            }
            return fileName;
        }
    }
}
