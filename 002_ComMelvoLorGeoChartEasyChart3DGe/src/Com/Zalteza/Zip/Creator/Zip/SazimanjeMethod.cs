/*
 * Maps the two compression method names to their numeric codes.
 */
namespace Com.Zalteza.Zip.Creator.Zip
{
    public enum SazimanjeMethod
    {
        SamoSpremi = 0,
        SazmiIspremi = 8
    }
}
