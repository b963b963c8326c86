/*
 * Creates or truncates the file at construction, since append is false, and writes UTF-16
 * little-endian text after a byte order mark. Text may stay buffered until Dispose flushes it and
 * closes the file.
 */
using System;
using System.IO;
using System.Text;

namespace SharedCS
{
    /// <summary>
    /// Replaces a text file with UTF-16 text.
    /// </summary>
    public class UnicodeTextFileWriter : IDisposable
    {
        private readonly StreamWriter _writer;

        public UnicodeTextFileWriter(string path)
        {
            _writer = new StreamWriter(path, false, Encoding.Unicode);
        }

        public void Write(string text)
        {
            _writer.Write(text);
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }
}
