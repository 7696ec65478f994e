using System;
using System.IO;
using System.Text;

namespace Dalrivex.Uploader.IU_KeyRequester.Tests
{
    /// <summary>
    /// A temporary folder that a test fills with files; deleted on Dispose.
    /// </summary>
    internal sealed class TestFolder : IDisposable
    {
        public string Root { get; private set; }

        public TestFolder()
        {
            Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
        }

        /// <summary>
        /// Writes the text, with a UTF-8 BOM when asked, to a path relative to Root.
        /// </summary>
        public string Write(string relativePath, string text, bool bom = false)
        {
            string path = PathOf(relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, new UTF8Encoding(bom));
            return path;
        }

        public string PathOf(string relativePath)
        {
            return Path.Combine(Root, relativePath);
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
