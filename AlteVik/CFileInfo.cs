/*
 * Plain data holders: a file header, and items each tagged with a device number.
 */
using System.Collections.Generic;

namespace AlteVik
{
    public class CFileInfo
    {
        public int DeviceCount;
        public string Version;
        public List<CFileItems> arrData;
    }

    public class CFileItems
    {
        public int DeviceNo;
        public int Count;
        public double Weight;
        public string Title;
    }
}
