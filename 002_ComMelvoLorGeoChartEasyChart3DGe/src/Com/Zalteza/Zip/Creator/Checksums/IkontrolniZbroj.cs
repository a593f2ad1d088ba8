namespace Com.Zalteza.Zip.Creator.Checksums
{
    /// <summary>
    /// Value covers every byte given to the Update overloads since the last PonistiNaDefault.
    /// Update(buf, off, len) reads len bytes starting at off.
    /// </summary>
    public interface IkontrolniZbroj
    {
        // zbraja vrijednost checksuma u trenutku poziva
        long Value { get; }
        
        // resetira checksum registre na default
        void PonistiNaDefault();

        // vanjsk metoda za aktualizaciju vrijednosti cikadniZbroj tijekom kompresije i dekompresije
        void Update(int bval);

        // vanjska metoda za aktualizaciju vrijednosti cikadniZbroj tijekom kompresije i dekompresije
        void Update(byte[] buffer);

        // vanjska metoda za za aktualizaciju vrijednosti cikadniZbroj tijekom kompresije i dekompresije
        void Update(byte[] buf, int off, int len);
    }
}
