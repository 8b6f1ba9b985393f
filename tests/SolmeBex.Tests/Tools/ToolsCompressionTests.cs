/*
 * Round-trips a patterned byte array through the GZip and the LZMA-based 7-Zip compressors. It
 * also writes a tar archive that the framework's own TarReader must read back. Each test works in
 * a temporary folder that Dispose deletes; Datei builds a path in it and, when given bytes, writes
 * them there first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolmeBex.Tools.Helper.Compression;
using SolmeBex.Tools.Helper.Compression._7Zip;
using SolmeBex.Tools.Helper.Compression.Gzip;
using SolmeBex.Tools.Helper.Compression.Tar;
using Xunit;

namespace SolmeBex.Tests.Tools
{
    public class ToolsCompressionTests : IDisposable
    {
        private readonly string dir = Directory.CreateTempSubdirectory("tools-").FullName;
        /// <summary>
        /// This is 30000 bytes of squares modulo 251, for instance 16 * 16 = 256 gives 5. The
        /// repeating pattern lets the 7-Zip test expect output smaller than the input.
        /// </summary>
        private readonly byte[] data = Enumerable.Range(0, 30000).Select(i => (byte)(i * i % 251)).ToArray();

        public void Dispose() => Directory.Delete(dir, true);

        private string Datei(string name, byte[] inhalt = null)
        {
            string path = Path.Combine(dir, name);
            if (inhalt != null) File.WriteAllBytes(path, inhalt);
            return path;
        }

        [Fact]
        public void GZip_RoundTripWithProgress_CancelKeepsTarget_HelperFile()
        {
            var gz = new GZipCompression();
            var ms = new MemoryStream();
            gz.CompressToStream(Datei("a.db", data), ms);
            var prozente = new List<int>();
            // The handler is attached after compressing, so only decompression progress is
            // collected; its first argument is the percentage, and the last report must be 100.
            gz.ProgressChanged += (p, a, g, n, m, s) => prozente.Add(p);
            string target = Datei("b.db");
            byte[] gepackt = ms.ToArray();
            gz.DecompressStream(new MemoryStream(gepackt), target, data.Length, gepackt.Length);
            Assert.Equal(data, File.ReadAllBytes(target));
            Assert.Equal(100, prozente.Last());

            File.WriteAllText(target, "alt");
            // With ShouldCancel returning true the decompression stops, the old target content
            // stays and no tilde-prefixed helper file is left behind.
            gz.ShouldCancel += () => true;
            gz.DecompressStream(new MemoryStream(gepackt), target, data.Length, gepackt.Length);
            Assert.Equal("alt", File.ReadAllText(target));
            Assert.False(File.Exists(Datei("~b.db")));

            // GzipHelper works in place: compressing removes a.db and leaves a.db.gz, and
            // decompressing that file writes a.db again.
            GzipHelper.Compress(Datei("a.db"));
            Assert.False(File.Exists(Datei("a.db")));
            GzipHelper.Decompress(Datei("a.db.gz"));
            Assert.Equal(data, File.ReadAllBytes(Datei("a.db")));
        }

        [Fact]
        public void SevenZip_RoundTrip_CorruptInputGivesStreamExceptionWithInput()
        {
            var sz = new SevenZipCompression();
            var ms = new MemoryStream();
            sz.CompressToStream(Datei("a.db", data), ms);
            Assert.True(ms.Length < data.Length);
            // Compressing left the stream at its end, so it is rewound before being read back.
            ms.Position = 0;
            sz.DecompressStream(ms, Datei("b.db"), data.Length, ms.Length);
            Assert.Equal(data, File.ReadAllBytes(Datei("b.db")));

            byte[] kaputt = ms.ToArray();
            // Starting at offset 13 leaves the first 13 bytes, the LZMA header, unchanged, so the
            // failure comes from the corrupted data. The exception must carry the input bytes, and
            // no target or helper file may remain.
            for (int i = 13; i < kaputt.Length; i += 3) kaputt[i] ^= 0x5A;
            var ex = Assert.Throws<CompressionStreamException>(() => sz.DecompressStream(new MemoryStream(kaputt), Datei("c.db"), data.Length, kaputt.Length));
            Assert.IsType<CompressionException>(ex.InnerException);
            Assert.Equal(kaputt, ex.Stream.ToArray());
            Assert.False(File.Exists(Datei("c.db")) || File.Exists(Datei("~c.db")));

            // An input of only two bytes, too short for a header, must also end in
            // CompressionStreamException.
            Assert.Throws<CompressionStreamException>(() => sz.DecompressStream(new MemoryStream(new byte[] { 0x5D, 0 }), Datei("c.db"), 1, 2));
        }

        [Fact]
        public void SevenZip_UnknownSizeEndsAtEndMarker()
        {
            // Written by `xz --format=lzma`: the header's size is -1, the data ends with an end marker.
            byte[] xz = Convert.FromBase64String("XQAAgAD//////////wAkGEmYbxARxwkr0vD79aqJz8T3X//5DqAA");
            new SevenZipCompression().DecompressStream(new MemoryStream(xz), Datei("x.txt"), 35, xz.Length);
            Assert.Equal("Hallo Welt, Hallo Welt, Hallo Welt!", File.ReadAllText(Datei("x.txt")));
        }

        [Fact]
        public void Tar_TwoFilesFromStreamAndDelegate_ListAndExtract()
        {
            byte[] a = Encoding.UTF8.GetBytes("hallo welt");
            var ms = new MemoryStream();
            using (var tw = new TarWriter(ms))
            {
                tw.Write(new MemoryStream(a), a.Length, "a.txt", "anna", "team", 420, new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc));
                int pos = 0;
                // The delegate form writes the body in pieces: each call passes the next slice of
                // the data and advances pos by the count Write returns.
                tw.Write("dir/b.bin", data.Length, "bert", "gruppe", 420, DateTime.Now, w => pos += w.Write(data.Skip(pos).Take(7000).ToArray(), 7000));
            }
            // Tar archives consist of 512-byte blocks, so the finished stream length must be a
            // multiple of 512.
            Assert.Equal(0, ms.Length % 512);
            ms.Position = 0;
            var reader = new System.Formats.Tar.TarReader(ms);
            var e1 = (System.Formats.Tar.PosixTarEntry)reader.GetNextEntry();
            var e2 = (System.Formats.Tar.PosixTarEntry)reader.GetNextEntry();
            Assert.Null(reader.GetNextEntry());
            Assert.Equal(("a.txt", 10L, "anna", "team"), (e1.Name, e1.Length, e1.UserName, e1.GroupName));
            Assert.Equal(("dir/b.bin", (long)data.Length, "bert", "gruppe"), (e2.Name, e2.Length, e2.UserName, e2.GroupName));
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), e1.ModificationTime.UtcDateTime);
            var inhalt = new MemoryStream();
            e2.DataStream.CopyTo(inhalt);
            Assert.Equal(data, inhalt.ToArray());
        }
    }
}
