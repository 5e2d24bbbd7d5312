// Stand-in for Unity's UnityEngine.ImageConversion (the engine is not rebuilt here): reads a PNG or
// JPEG file's size into the texture; nothing is drawn, so no pixels are decoded.
namespace UnityEngine
{
    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D texture, byte[] data)
        {
            int width = 0, height = 0;
            // PNG: the signature, then the IHDR chunk with the size as two big-endian ints.
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = BigEndian(data, 16, 4);
                height = BigEndian(data, 20, 4);
            }
            // JPEG: the start-of-image marker, then segments up to a start-of-frame one with the size.
            else if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                for (var i = 2; i + 9 < data.Length && data[i] == 0xFF; i += 2 + BigEndian(data, i + 2, 2))
                {
                    if (data[i + 1] >= 0xC0 && data[i + 1] <= 0xC3)
                    {
                        height = BigEndian(data, i + 5, 2);
                        width = BigEndian(data, i + 7, 2);
                        break;
                    }
                }
            }
            if (width <= 0 || height <= 0)
                return false;
            texture.width = width;
            texture.height = height;
            return true;
        }

        private static int BigEndian(byte[] data, int offset, int count)
        {
            var value = 0;
            for (var i = 0; i < count; i++)
                value = value << 8 | data[offset + i];
            return value;
        }
    }
}
