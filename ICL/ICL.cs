/*
 * Packs a list of JPEG files into one DGUS_3 resource buffer: a 16-byte header, a table of 4-byte
 * offsets indexed by the number that starts each file name, then one record per image. getICL
 * takes the number from each name with getNumber. It sizes the table from the largest number, then
 * appends each image, aligning its scan data to 4 bytes. It fills in the data length last and then
 * CRC16, since both cover every byte after offset 8.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace ICL
{
    public class ICL
    {
        public static List<byte> getICL(List<FileInfo> fileInfoList)
        {
            List<byte> DGUS_res = new List<byte>();
            int resMaxNum = 0;
            DGUS_res.Add(0x44); //Header [0x44][0x47][0x55][0x53][0x5F][0x33]
            DGUS_res.Add(0x47);
            DGUS_res.Add(0x55);
            DGUS_res.Add(0x53);
            DGUS_res.Add(0x5F);
            DGUS_res.Add(0x33);
            DGUS_res.Add(0x00); //CRC16
            DGUS_res.Add(0x00);
            DGUS_res.Add(0x00); //Data_len
            DGUS_res.Add(0x00);
            DGUS_res.Add(0x00);
            DGUS_res.Add(0x00);
            DGUS_res.Add(0x04);
            DGUS_res.Add(0x00); //Res_maxnum
            DGUS_res.Add(0x00);
            DGUS_res.Add(0x00);
            
            for (int i = 0; i < fileInfoList.Count; i++)
            {
                // Names whose number is out of range return -1 and never raise the maximum.
                int number = getNumber(fileInfoList[i].Name);
                if (number > resMaxNum) resMaxNum = number;
            }
            // The maximum goes big-endian into bytes 13 and 14; byte 15 stays zero.
            DGUS_res[13] = (byte)((resMaxNum) >> 8);
            DGUS_res[14] = (byte)((resMaxNum));
            
            // The table has resMaxNum + 1 slots, so a largest number of 3 gives 4 slots and the
            // first record starts at offset 32; slots whose number has no file stay zero.
            for (int i = 0; i <= resMaxNum; i++)
            {
                DGUS_res.Add(0x00);
                DGUS_res.Add(0x00);
                DGUS_res.Add(0x00);
                DGUS_res.Add(0x00);
            }
            
            for (int i = 0; i < fileInfoList.Count; i++)
            {
                FileInfo fileInfo = fileInfoList[i];
                // The image is decoded only for its size and is disposed before the raw bytes are
                // read.
                Image img = Image.FromFile(fileInfo.FullName);
                
                int width = img.Width;
                int height = img.Height;
                img.Dispose();
                
                byte[] file = File.ReadAllBytes(fileInfo.FullName);
                byte[] JPEG_Keyword = new byte[] { 0xff, 0xda };
                
                List<byte> imgDataList = new List<byte>(file);
                int headOffset = 0;
                int imgDataOffset = 0;
                
                for (int j = 0; j < file.Length; j++)
                {
                    // Only the first 0xFF 0xDA pair is used; if none is found, both offsets stay
                    // zero and the file is copied as it is.
                    if (file.Skip(j).Take(JPEG_Keyword.Length).SequenceEqual(JPEG_Keyword))
                    {
                        System.Console.WriteLine(j);
                        // j + 2 skips the marker, and file[j + 3] is the low byte of the segment
                        // length, which counts its own two bytes, so headOffset is where the scan
                        // data starts.
                        headOffset = j + 2 + file[j + 3];
                        // Example: marker at 600 with length byte 12 gives 614; 614 % 4 = 2, so
                        // two 0xFF bytes go in at 614, the length byte becomes 14, and headOffset
                        // becomes 616.
                        int temp = headOffset % 4;
                        if (temp != 0)
                        {
                            int addNum = 4 - temp;
                            headOffset += addNum;
                            // The segment's length byte is raised by the padding, which goes at the
                            // segment's end so the scan data still follows it.
                            imgDataList[j + 3] = (byte)(imgDataList[j + 3] + addNum);
                            for (int n = 0; n < addNum; n++)
                            {
                                imgDataList.Insert(j + 2 + file[j + 3], 0xff);
                            }
                        }
                        
                        // Eight zero bytes are appended after the image before the data length is
                        // measured.
                        for (int n = 0; n < (0x08); n++)
                        {
                            imgDataList.Add(0x00);
                        }

                        // imgDataOffset is the length from the start of the scan data to the end;
                        // it is padded with zeros to a multiple of 4 and then measured again.
                        imgDataOffset = imgDataList.Count - headOffset;
                        temp = imgDataOffset % 4;
                        if (temp != 0)
                        {
                            int addNum = 4 - temp;
                            for (int n = 0; n < addNum; n++)
                            {
                                imgDataList.Add(0x00);
                            }
                        }
                        imgDataOffset = imgDataList.Count - headOffset;
                        
                        break;
                    }
                }
                
                int number = getNumber(fileInfo.Name);
                // A number of 65535 or more has no slot, and its image is left out.
                if (number < 0) continue;
                // The slot gets the big-endian position this record will start at, which is the
                // buffer length before it is appended, so it points at the 10-byte header.
                DGUS_res[16 + (number) * 4] = (byte)((DGUS_res.Count >> 24) & 0xFF);
                DGUS_res[16 + (number) * 4 + 1] = (byte)((DGUS_res.Count >> 16) & 0xFF);
                DGUS_res[16 + (number) * 4 + 2] = (byte)((DGUS_res.Count >> 8) & 0xFF);
                DGUS_res[16 + (number) * 4 + 3] = (byte)((DGUS_res.Count) & 0xFF);
                
                // Header: width, height and headOffset as 16-bit values, then imgDataOffset as a
                // 32-bit value, all big-endian.
                List<byte> header = new List<byte>();
                header.Add((byte)((width >> 8) & 0xFF));
                header.Add((byte)(width & 0xFF));
                header.Add((byte)((height >> 8) & 0xFF));
                header.Add((byte)(height & 0xFF));
                header.Add((byte)((headOffset >> 8) & 0xFF));
                header.Add((byte)(headOffset & 0xFF));
                header.Add((byte)((imgDataOffset >> 24) & 0xFF));
                header.Add((byte)((imgDataOffset >> 16) & 0xFF));
                header.Add((byte)((imgDataOffset >> 8) & 0xFF));
                header.Add((byte)(imgDataOffset & 0xFF));
                
                imgDataList.InsertRange(0, header);
                DGUS_res.AddRange(imgDataList);
            }

            // The length counts every byte from offset 8, which is also the span the CRC covers,
            // so the length must be written before the CRC is computed.
            int dataLen = DGUS_res.Count - 8;
            DGUS_res[8] = (byte)((dataLen >> 24) & 0xFF);
            DGUS_res[9] = (byte)((dataLen >> 16) & 0xFF);
            DGUS_res[10] = (byte)((dataLen >> 8) & 0xFF);
            DGUS_res[11] = (byte)((dataLen) & 0xFF);
            
            byte[] tb = DGUS_res.ToArray();
            byte[] crcData = new byte[tb.Length - 8];
            System.Array.Copy(tb, 8, crcData, 0, crcData.Length);
            byte[] crc = CRC16(crcData);
            // The high byte of the CRC goes first, at offset 6.
            DGUS_res[6] = crc[0];
            DGUS_res[7] = crc[1];
            
            return DGUS_res;
        }

        public static int add(int v1, int v2) { return v1 + v2; }

        /// <summary>
        /// Takes up to five leading digits: "0012_logo.jpg" gives 12, and "123456.jpg" gives 12345.
        /// A name that does not start with a digit makes int.Parse throw.
        /// </summary>
        public static int getNumber(string name)
        {
            int i;
            for (i = 0; ; i++)
            {
                if (name[i] >= '0' && name[i] <= '9')
                {
                    continue;
                }
                break;
            }
            if (i > 5) i = 5;
            string number = name.Substring(0, i);
            int num = int.Parse(number);
            // 65535 and higher map to -1.
            return (num >= 0 && num < 65535) ? num : -1;
        }

        /// <summary>
        /// CRC-16 with the reflected polynomial 0xA001, a start value of 0xFFFF and no final XOR;
        /// it is returned as { high, low }, and empty input gives two zero bytes.
        /// </summary>
        public static byte[] CRC16(byte[] data)
        {
            int i, j;
            int len = data.Length;
            if (len > 0)
            {
                ushort crc = 0xFFFF;
                for (i = 0; i < len; i++)
                {
                    crc = (ushort)(crc ^ (data[i]));
                    for (j = 0; j < 8; j++)
                    {
                        if ((crc & 1) != 0) crc = (ushort)((crc >> 1) ^ 0XA001);
                        else crc = (ushort)(crc >> 1);
                    }
                }
                byte hi = (byte)((crc & 0xFF00) >> 8);
                byte lo = (byte)(crc & 0x00FF);
                return new byte[] { hi, lo };
            }
            return new byte[] { 0x00, 0x00 };
        }
    }
}
