/*
 * Writes a byte array to disk as a file. A null array writes nothing and leaves any existing file
 * at that path untouched.
 */
using System.IO;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// 字节与文件互转
    /// </summary>
    public class StreamToByte
    {
        public StreamToByte()
        { }

        /// <summary>
        /// 把字节写成文件；字节为 null 时不写
        /// </summary>
        /// <param name="bytes">字节</param>
        /// <param name="filePath">文件路径</param>
        public void ByteToFile(byte[] bytes, string filePath)
        {
            if (bytes == null)
                return;
            // FileMode.Create replaces any existing file, and the using block closes the stream
            // even if Write throws.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
