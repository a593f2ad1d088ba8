namespace Com.Zalteza.Zip.Creator.Checksums
{
    /// <summary>
    /// CRC-32 checksum kakav ZIP trazi, racunat SharpZipLib-ovim Crc32.
    /// </summary>
    public class CycRedChk : IkontrolniZbroj
    {
        private ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

        public long Value
        {
            get { return crc.Value; }
        }

        public void PonistiNaDefault()
        {
            crc.Reset();
        }

        public void Update(int bval)
        {
            crc.Update(bval);
        }

        public void Update(byte[] buffer)
        {
            crc.Update(buffer);
        }

        public void Update(byte[] buf, int off, int len)
        {
            crc.Update(new System.ArraySegment<byte>(buf, off, len));
        }
    }
}
