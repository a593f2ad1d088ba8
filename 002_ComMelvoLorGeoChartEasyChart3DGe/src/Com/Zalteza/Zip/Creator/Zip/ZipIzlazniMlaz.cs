namespace Com.Zalteza.Zip.Creator.Zip
{
    /// <summary>
    /// Izlazni mlaz koji pise ZIP arhivu (SharpZipLib-ov ZipOutputStream).
    /// </summary>
    public class ZipIzlazniMlaz : ICSharpCode.SharpZipLib.Zip.ZipOutputStream
    {
        public ZipIzlazniMlaz(System.IO.Stream baseOutputStream) : base(baseOutputStream)
        {
        }
    }
}
