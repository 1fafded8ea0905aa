// Stand-in for the Unity engine: JPEG for Texture2D, handing on to the JpegLibrary package (baseline YCbCr, or grey, 8-bit samples).
using System;
using System.Buffers;
using JpegLibrary;

namespace UnityEngine
{
    /// <summary>Reads and writes JPEG as rows of RGB bytes, top row first.</summary>
    static class Jpeg
    {
        /// <summary>A JPEG's size and RGB bytes; false for other data.</summary>
        internal static bool TryDecode(byte[] data, out int width, out int height, out byte[] rgb)
        {
            width = height = 0;
            rgb = null;
            if (data == null || data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
                return false;
            try
            {
                JpegDecoder decoder = new JpegDecoder();
                decoder.SetInput(data);
                decoder.Identify();
                width = decoder.Width;
                height = decoder.Height;
                int n = decoder.NumberOfComponents;
                Planes planes = new Planes(width, height, n);
                decoder.SetOutputWriter(new Planes.Writer(planes));
                decoder.Decode();
                rgb = new byte[width * height * 3];
                for (int i = 0; i < width * height; i++)
                {
                    float y = planes.Data[i * n];
                    float cb = n < 3 ? 0f : planes.Data[i * n + 1] - 128f, cr = n < 3 ? 0f : planes.Data[i * n + 2] - 128f;
                    rgb[i * 3] = Byte(y + 1.402f * cr);
                    rgb[i * 3 + 1] = Byte(y - 0.344136f * cb - 0.714136f * cr);
                    rgb[i * 3 + 2] = Byte(y + 1.772f * cb);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>RGB bytes as a baseline JPEG of the quality given (1-100), no subsampling.</summary>
        internal static byte[] Encode(int width, int height, byte[] rgb, int quality)
        {
            Planes planes = new Planes(width, height, 3);
            for (int i = 0; i < width * height; i++)
            {
                float r = rgb[i * 3], g = rgb[i * 3 + 1], b = rgb[i * 3 + 2];
                planes.Data[i * 3] = Byte(0.299f * r + 0.587f * g + 0.114f * b);
                planes.Data[i * 3 + 1] = Byte(128f - 0.168736f * r - 0.331264f * g + 0.5f * b);
                planes.Data[i * 3 + 2] = Byte(128f + 0.5f * r - 0.418688f * g - 0.081312f * b);
            }
            quality = Math.Clamp(quality, 1, 100);
            JpegEncoder encoder = new JpegEncoder();
            encoder.SetQuantizationTable(JpegStandardQuantizationTable.ScaleByQuality(JpegStandardQuantizationTable.GetLuminanceTable(JpegElementPrecision.Precision8Bit, 0), quality));
            encoder.SetQuantizationTable(JpegStandardQuantizationTable.ScaleByQuality(JpegStandardQuantizationTable.GetChrominanceTable(JpegElementPrecision.Precision8Bit, 1), quality));
            encoder.SetHuffmanTable(true, 0, JpegStandardHuffmanEncodingTable.GetLuminanceDCTable());
            encoder.SetHuffmanTable(false, 0, JpegStandardHuffmanEncodingTable.GetLuminanceACTable());
            encoder.SetHuffmanTable(true, 1, JpegStandardHuffmanEncodingTable.GetChrominanceDCTable());
            encoder.SetHuffmanTable(false, 1, JpegStandardHuffmanEncodingTable.GetChrominanceACTable());
            encoder.AddComponent(1, 0, 0, 0, 1, 1);
            encoder.AddComponent(2, 1, 1, 1, 1, 1);
            encoder.AddComponent(3, 1, 1, 1, 1, 1);
            encoder.SetInputReader(planes);
            ArrayBufferWriter<byte> output = new ArrayBufferWriter<byte>();
            encoder.SetOutput(output);
            encoder.Encode();
            return output.WrittenSpan.ToArray();
        }

        static byte Byte(float v) { return (byte)Math.Clamp((int)Math.Round(v), 0, 255); }

        /// <summary>Interleaved component samples that the coder reads and writes in 8x8 blocks (edges repeat).</summary>
        sealed class Planes : JpegBlockInputReader
        {
            readonly int m_Width, m_Height, m_Count;
            internal readonly byte[] Data;

            internal Planes(int width, int height, int count)
            {
                m_Width = width;
                m_Height = height;
                m_Count = count;
                Data = new byte[width * height * count];
            }

            public override int Width { get { return m_Width; } }
            public override int Height { get { return m_Height; } }

            public override void ReadBlock(ref short blockRef, int componentIndex, int x, int y)
            {
                for (int j = 0; j < 8; j++)
                    for (int i = 0; i < 8; i++)
                        System.Runtime.CompilerServices.Unsafe.Add(ref blockRef, j * 8 + i) =
                            Data[(Math.Min(y + j, m_Height - 1) * m_Width + Math.Min(x + i, m_Width - 1)) * m_Count + componentIndex];
            }

            internal sealed class Writer : JpegBlockOutputWriter
            {
                readonly Planes m_Planes;

                internal Writer(Planes planes) { m_Planes = planes; }

                public override void WriteBlock(ref short blockRef, int componentIndex, int x, int y)
                {
                    Planes p = m_Planes;
                    for (int j = 0; j < 8 && y + j < p.m_Height; j++)
                        for (int i = 0; i < 8 && x + i < p.m_Width; i++)
                            p.Data[((y + j) * p.m_Width + x + i) * p.m_Count + componentIndex] = Byte(System.Runtime.CompilerServices.Unsafe.Add(ref blockRef, j * 8 + i));
                }
            }
        }
    }
}
