/*
 * Checks the ICL packer: getICL on numbered JPEG files, the CRC16 helper, and how getNumber reads
 * the leading digits of a file name. The packing test writes JPEGs into a fresh temporary folder.
 * It then reads the returned bytes back through Big to check the signature, the CRC and length
 * fields, the offset table and each image entry. A second run with a single grayscale JPEG checks
 * where each entry's image data begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

public class ICLTests
{
    /// <summary>
    /// Reads n bytes starting at at as a big-endian number, so bytes 0x00 0x20 give 32.
    /// </summary>
    static int Big(List<byte> b, int at, int n)
    {
        int v = 0;
        for (int i = 0; i < n; i++) v = (v << 8) | b[at + i];
        return v;
    }

    [Fact]
    public void GetICL_PacksNumberedJpegs()
    {
        string dir = Path.Combine(Path.GetTempPath(), "icltest_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var files = new List<FileInfo>();
        // Using file numbers 1 and 3 leaves slot 2 of the offset table empty, which the assertions
        // below check for zero.
        foreach (var (name, w, h) in new[] { ("1_a.jpg", 40, 24), ("3_b.jpg", 16, 30) })
        {
            using (var bmp = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.CornflowerBlue);
                bmp.Save(Path.Combine(dir, name), ImageFormat.Jpeg);
            }
            files.Add(new FileInfo(Path.Combine(dir, name)));
        }

        List<byte> icl = ICL.ICL.getICL(files);

        Assert.Equal("DGUS_3", Encoding.ASCII.GetString(icl.Take(6).ToArray()));
        // Bytes 13–14 hold the highest file number, 3 here.
        Assert.Equal(3, Big(icl, 13, 2));
        Assert.Equal(0, Big(icl, 16, 4));
        Assert.Equal(0, Big(icl, 24, 4));
        // The table at 16 holds one 4-byte offset for each number from 0 up to that highest one,
        // with 0 for numbers that have no file. Four slots end at 16 + 16 = 32, so the first entry
        // starts there.
        int first = Big(icl, 20, 4), second = Big(icl, 28, 4);
        Assert.Equal(32, first);
        foreach (var (at, w, h, next) in new[] { (first, 40, 24, second), (second, 16, 30, icl.Count) })
        {
            Assert.Equal(w, Big(icl, at, 2));
            Assert.Equal(h, Big(icl, at + 2, 2));
            // Each entry is a 10-byte record (width, height, 2-byte head length, 4-byte data
            // length) followed by the JPEG, which begins with FF D8. The two lengths must reach
            // exactly to the next entry, or to the end for the last one.
            int headOffset = Big(icl, at + 4, 2), dataOffset = Big(icl, at + 6, 4);
            Assert.True(headOffset > 0 && headOffset % 4 == 0 && dataOffset % 4 == 0);
            Assert.Equal(next, at + 10 + headOffset + dataOffset);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, icl.Skip(at + 10).Take(2).ToArray());
        }
        // Bytes 8–11 count everything after them, and the CRC at 6–7 covers those same bytes.
        Assert.Equal(icl.Count - 8, Big(icl, 8, 4));
        Assert.Equal(ICL.ICL.CRC16(icl.Skip(8).ToArray()), icl.Skip(6).Take(2).ToArray());

        // An 8×8 grayscale JPEG: its scan header (FF DA at 151) is 8 bytes long, not 12.
        byte[] gray = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD//gADeP/bAEMAAwICAwICAwMDAwQDAwQFCAUFBAQFCgcHBggMCgwMCwoLCw0OEhANDhEOCwsQFhARExQVFRUMDxcYFhQYEhQVFP/AAAsIAAgACAEBEQD/xAAUAAEAAAAAAAAAAAAAAAAAAAAC/8QAFBABAAAAAAAAAAAAAAAAAAAAAP/aAAgBAQAAPwAP/9k=");
        File.WriteAllBytes(Path.Combine(dir, "1_g.jpg"), gray);
        icl = ICL.ICL.getICL(new List<FileInfo> { new FileInfo(Path.Combine(dir, "1_g.jpg")) });
        // 161 skips the scan marker and its 8-byte header, so the head length must end right after
        // that header.
        int at1 = Big(icl, 20, 4), scan = 151 + 2 + 8;
        Assert.Equal(gray.Skip(scan), icl.Skip(at1 + 10 + Big(icl, at1 + 4, 2)).Take(gray.Length - scan));
    }

    [Fact]
    public void CRC16_GivesCheckValueHighByteFirst()
    {
        Assert.Equal(new byte[] { 0x4B, 0x37 }, ICL.ICL.CRC16(Encoding.ASCII.GetBytes("123456789")));
        // Empty input gives 00 00.
        Assert.Equal(new byte[] { 0x00, 0x00 }, ICL.ICL.CRC16(new byte[0]));
    }

    [Fact]
    public void GetNumber_ReadsLeadingDigits()
    {
        // Only the first five digits are read, 65535 gives -1, and a name without a leading digit
        // throws.
        Assert.Equal(12, ICL.ICL.getNumber("12_a.jpg"));
        Assert.Equal(12345, ICL.ICL.getNumber("1234567_a.jpg"));
        Assert.Equal(-1, ICL.ICL.getNumber("65535_a.jpg"));
        Assert.Throws<FormatException>(() => ICL.ICL.getNumber("a.jpg"));
    }
}
