// Stand-in for the Unity engine's Texture and Texture2D: pixels kept in memory (row 0 at the
// bottom, as in Unity), PNG/JPG read and written through the served StbImageSharp and
// StbImageWriteSharp packages. Nothing is uploaded to a GPU.
using System;
using System.IO;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        R16 = 9,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14,
        RHalf = 15,
        RGHalf = 16,
        RGBAHalf = 17,
        RFloat = 18,
        RGFloat = 19,
        RGBAFloat = 20,
        ETC_RGB4 = 34,
        ETC2_RGBA8 = 47,
        ASTC_6x6 = 50
    }

    public class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public sealed class Texture2D : Texture
    {
        Color32[] m_Pixels;

        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            format = textureFormat;
            m_Pixels = new Color32[width * height];
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != m_Pixels.Length)
            {
                throw new UnityException("Texture2D.SetPixels32: size of data to be filled was larger than the size of data available in the source array.");
            }
            Array.Copy(colors, m_Pixels, colors.Length);
        }

        public void Apply()
        {
        }

        /// <summary>Reads a PNG or JPG image into the texture, resizing it.</summary>
        public bool LoadImage(byte[] data)
        {
            return LoadImage(data, false);
        }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            StbImageSharp.ImageResult img;
            try
            {
                img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                return false;
            }
            m_Width = img.Width;
            m_Height = img.Height;
            m_Pixels = new Color32[m_Width * m_Height];
            for (int y = 0; y < m_Height; y++)
            {
                int src = (m_Height - 1 - y) * m_Width * 4;
                for (int x = 0; x < m_Width; x++, src += 4)
                {
                    m_Pixels[y * m_Width + x] = new Color32(img.Data[src], img.Data[src + 1], img.Data[src + 2], img.Data[src + 3]);
                }
            }
            return true;
        }

        byte[] TopDownRgba()
        {
            byte[] data = new byte[m_Width * m_Height * 4];
            for (int y = 0; y < m_Height; y++)
            {
                int dst = (m_Height - 1 - y) * m_Width * 4;
                for (int x = 0; x < m_Width; x++, dst += 4)
                {
                    Color32 c = m_Pixels[y * m_Width + x];
                    data[dst] = c.r;
                    data[dst + 1] = c.g;
                    data[dst + 2] = c.b;
                    data[dst + 3] = c.a;
                }
            }
            return data;
        }

        public byte[] EncodeToPNG()
        {
            MemoryStream ms = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(TopDownRgba(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
            return ms.ToArray();
        }

        public byte[] EncodeToJPG()
        {
            return EncodeToJPG(75);
        }

        public byte[] EncodeToJPG(int quality)
        {
            MemoryStream ms = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WriteJpg(TopDownRgba(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms, quality);
            return ms.ToArray();
        }

        /// <summary>Radiance HDR through StbImageWriteSharp: the served writers have no OpenEXR encoder.</summary>
        public byte[] EncodeToEXR()
        {
            MemoryStream ms = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WriteHdr(TopDownRgba(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
            return ms.ToArray();
        }
    }
}
