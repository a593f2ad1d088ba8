/*
 * Shared types: Segments indexes the eight licence key parts in Lepoglava's arrays, and the two
 * delegates supply a row's cell colour and a cell-merge decision.
 */
using System.Drawing;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    internal enum Segments { iProdCode,
        iUserData1,
        iUserData2,
        iUserData3,
        iUserData4,iUserData5,
            iCRC,iCRC2}
    internal enum ApplicationWorkingState { Initialazing, Ready, Paused, Finishing }

    public delegate System.Drawing.Color DelegateGetCellColor(object thisRow);
    public delegate bool DelegateConfirmCellsMerge(object topRow, object bottomRow);
}
