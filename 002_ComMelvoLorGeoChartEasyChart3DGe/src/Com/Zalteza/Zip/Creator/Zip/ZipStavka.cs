namespace Com.Zalteza.Zip.Creator.Zip
{
    /// <summary>
    /// Jedna stavka ZIP arhive (SharpZipLib-ov ZipEntry).
    /// </summary>
    public class ZipStavka : ICSharpCode.SharpZipLib.Zip.ZipEntry
    {
        public ZipStavka(string name) : base(name)
        {
        }
    }
}
