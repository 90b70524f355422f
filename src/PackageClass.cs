/*
 * Plain record of one package's name, version, owner and CRC strings.
 */
using System;

namespace PackageEditor
{
    public class PackageClass
    {
        public string Name;
        public string Version;
        public string Owner;
        public string CRC;
    }

}
