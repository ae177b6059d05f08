/*
 * Compresses one file to a gzip file, and expands a gzip file back. Both methods read from a
 * FileStream wrapped by GZipStream. They throw FileNotFoundException when the source is missing
 * and show a message box only for ApplicationException. Other exceptions propagate after finally
 * closes whatever streams were opened. The decompressor sizes its buffer from the gzip trailer and
 * so expects a single-member gzip file.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace ARM
{
    class ZipUtil
    {
        public static void CompressFile(string sourceFile, string destinationFile)
        {
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();

            byte[] sourceBytes = null;
            FileStream sourceStream = null;
            FileStream destinationStream = null;
            GZipStream compressedStream = null;
            try
            {
                sourceStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole source is read into memory at once, so its size must fit in a single
                // byte array.
                sourceBytes = new byte[sourceStream.Length];
                int read = sourceStream.Read(sourceBytes, 0, sourceBytes.Length);
                // A short read throws ApplicationException, which the catch below turns into a
                // message box; no output file has been created yet.
                if (read != sourceBytes.Length)
                {

                    throw new ApplicationException();
                }
                destinationStream = new FileStream(destinationFile, FileMode.Create, FileAccess.Write);
                // leaveOpen is true, so closing the GZipStream does not close destinationStream,
                // and the file stays open until the finally.
                compressedStream = new GZipStream(destinationStream, CompressionMode.Compress, true);
                compressedStream.Write(sourceBytes, 0, sourceBytes.Length);
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "An Error occured during compression",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The compressed stream is closed before the destination, so the gzip trailer is
                // written while the file is still open.
                if (sourceStream != null) sourceStream.Close();
                if (compressedStream != null) compressedStream.Close();
                if (destinationStream != null) destinationStream.Close();
            }
        }


        //رهاسازی
        public static void DecompressFile(string sourceFile,
                                           string destinationFile)
        {
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();

            FileStream sourceStream = null;
            FileStream destinationStream = null;
            GZipStream decompressedStream = null;
            byte[] quartetBuffer = null;

            try
            {
                sourceStream = new FileStream(sourceFile, FileMode.Open);
                decompressedStream = new GZipStream(sourceStream, CompressionMode.Decompress, true);
                quartetBuffer = new byte[4];

                //با خواندن 4 بایت شتوانیم تعداد بایت هایی که تحلیل شده اند بدید اوریم
                int position = (int)sourceStream.Length - 4;
                // In the gzip format the last four bytes hold the uncompressed size modulo 2^32,
                // so reading them gives the expected output length.
                sourceStream.Position = position;
                sourceStream.Read(quartetBuffer, 0, 4);

                // The position must return to 0 before the GZipStream reads, or decompression
                // would start at the trailer.
                sourceStream.Position = 0;

                //تبدیل ار 4 بایت به یک عدد صحیح
                int checkLength = BitConverter.ToInt32(quartetBuffer, 0);

                // The 100 extra bytes leave room for the last 100-byte read: with 250 expected
                // bytes the buffer is 350, and a read at offset 250 still fits.
                byte[] buffer = new byte[checkLength + 100];
                int offset = 0;

                while (true)
                {
                    // Reads up to 100 bytes per call until the stream returns 0; offset ends as
                    // the total decompressed length.
                    int bytesRead = decompressedStream.Read(buffer, offset, 100);
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    offset = offset + bytesRead;
                }

                destinationStream = new FileStream(destinationFile, FileMode.Create);
                // Only the offset bytes actually decompressed are written, not the spare room at
                // the end of the buffer.
                destinationStream.Write(buffer, 0, offset);
                destinationStream.Flush();
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "An Error occured during compression",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (sourceStream != null) sourceStream.Close();
                if (decompressedStream != null) decompressedStream.Close();
                if (destinationStream != null) destinationStream.Close();
            }
        }
    }
}
