using System;
using System.Drawing;

using Com.MelvoLor.GeoChart._4D;
using Com.MelvoLor.GeoChart._2D;

namespace Com.MelvoLor.GeoChart.Manager
{
  /// <summary>
  /// Class that contains functionality that is used mainly by the manager only.
  /// A tad bit of a misnomer as the regions belonging to the data glyphs are, in most cases, the last in the alignment hierarchy,
  /// and thus do not require any handling in terms of aligning themselves.
  /// </summary>
  public sealed partial class RegionHandling
  {
    /// <summary>
    /// a structure that holds indexes of the original vertices of the pre-clipped poly
    /// </summary>
    internal struct ClipPolyOriginalPointInfoStructure
    {
      public float x;
      public float y;
      public float z;
      public int replacementPointIDX;
      public bool accepted;
    }

    public struct RegionChartTextures
    {
      public Bitmap   backWall,
                      bottomWall,
                      leftWall,
                      rightWall;

      public Bitmap[] RegionTitle;
    }
  //==========================================================================================


  //==========================================================================================  
    // Of note: No clipping in WORLD space is currently provided. So if you actually rotate glyphs from their origin 
    // without translation such that they are out of view, then the clipping algorithms will not clip them out.
    public static int Clip_Polys(gbObject4D obj, gbCamera4D camera)
    {
      // Any exception ends the pass for the remaining groups, and groups already merged stay
      // changed. The method returns 0 on every path.
      try
      {
        // storage for vertex relation to view volume 
        // 1 = right / top / far, 2 = left / bottom / near, 4 = inside
        ushort[] vrelation = new ushort[3];

        // return if this object is not visible
        if (!obj.StateActive || obj.StateCulled || !obj.StateVisible || obj.StateNull) return 0;

        int j = 0;
        int k;
        int m;
        int verticesInside;
        float curToAddX;
        float curToAddY;
        float curToAddX2;
        float curToAddY2;
        float interpVal;
        float interpVal2;
          
        gbVector4D  TempV4;
	      int num_verts_in_orig_object;
        gbPoly4D[] clippedPoly;

        ClipPolyOriginalPointInfoStructure[] originalVertex;
        gbPoly4D[] origPolygonRef;
        gbPoly4D[] newPolygonRef;
        Com.MelvoLor.GeoChart._4D.gbVertex4D[] originalPoints;
        Com.MelvoLor.GeoChart._4D.gbVertex4D[] newVertices;
        Com.MelvoLor.GeoChart._4D.gbVertex4D[] rVertices;
        gbVertex4D tempGBV4D;
        int origPolCount, orig_poly_vertex_idx_a, orig_poly_vertex_idx_b, orig_poly_vertex_idx_c, lastVert, lastVertInPol;
        gbPoly4D poly;

        int vertexInPoly2, vertexInPoly1, pointsInPoly, replacementPointIDX_TARGET, replacementPointIDX_b, replacementPointIDX_c, numPolsInOriginalObject, newPolyIdx, newVertIdx;

        // Each entry j is a separate mesh with its own vertex and triangle arrays, and all vertex
        // indices are local to it.
        for ( j = 0; j < obj.Triangles.GetLength( 0 ); j++ )
        {
          newPolygonRef = obj.Triangles[j];
          originalPoints = obj.PointsTRAN[j];

          num_verts_in_orig_object = originalPoints.GetLength( 0 );
          numPolsInOriginalObject = newPolygonRef.GetLength( 0 );
          origPolCount = numPolsInOriginalObject;
          // lastVertInPol stays the original vertex count, while lastVert grows by two per cut.
          // origPolCount grows by one per split past numPolsInOriginalObject.
          lastVertInPol = originalPoints.GetLength( 0 );
          lastVert = lastVertInPol;

          // Each triangle adds at most two vertices and one extra poly, so numPols*2 and numPols
          // slots cannot overflow.
          newVertices = new gbVertex4D[numPolsInOriginalObject * 2]; // could be at most * 2 - the used part is merged into the geometry container as a last step
          origPolygonRef = new gbPoly4D[numPolsInOriginalObject];

          // The snapshot is taken before any poly is cut, and every test and interpolation reads
          // these copies. Cuts add new points and leave originalPoints where they are.
          originalVertex = new ClipPolyOriginalPointInfoStructure[num_verts_in_orig_object];
          // STEP 1 - we make a record of ORIGINAL critical vertex data for future use
          for ( k = 0; k < num_verts_in_orig_object; k++ )
          {
            tempGBV4D = originalPoints[k];

            originalVertex[k].x = tempGBV4D.v.X;
            originalVertex[k].y = tempGBV4D.v.Y;
            originalVertex[k].z = tempGBV4D.v.Z;
            originalVertex[k].replacementPointIDX = -1;
            originalVertex[k].accepted = false;
          }

          // step 2: we check the polys (one poly is a sum of 3 vertices) to see what verts are in and out, and change the vertex structure accordingly
          for ( k = 0; k < newPolygonRef.GetLength( 0 ); k++ )
          {
            poly = newPolygonRef[k];

            // Only live, front-facing polys not yet clipped are tested. A poly flagged clipped
            // here stays flagged.
            if ( poly.IsActive && !poly.IsBackFace && !poly.IsClipped && !poly.IsNULL )
            {
              orig_poly_vertex_idx_a = poly.AngleA;
              orig_poly_vertex_idx_b = poly.AngleB;
              orig_poly_vertex_idx_c = poly.AngleC;

              // ============================
              // RIGHT AND LEFT CLIPPING

              // build half horizontal distance for z = -zval
              curToAddX = ( .5f * camera.viewplane_width / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_a].z;

              if ( originalVertex[orig_poly_vertex_idx_a].x > curToAddX )
                vrelation[0] = 1; // it's a right
              else if ( originalVertex[orig_poly_vertex_idx_a].x < -curToAddX )
                vrelation[0] = 2; // it's a left
              else
                vrelation[0] = 4; // it's a center

              curToAddX = ( .5f * camera.viewplane_width / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_b].z;

              if ( originalVertex[orig_poly_vertex_idx_b].x > curToAddX )
                vrelation[1] = 1; // it's a right
              else if ( originalVertex[orig_poly_vertex_idx_b].x < -curToAddX )
                vrelation[1] = 2; // it's a left
              else
                vrelation[1] = 4; // it's a center

              curToAddX = ( .5f * camera.viewplane_width / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_c].z;

              if ( originalVertex[orig_poly_vertex_idx_c].x > curToAddX )
                vrelation[2] = 1; // it's a right
              else if ( originalVertex[orig_poly_vertex_idx_c].x < -curToAddX )
                vrelation[2] = 2; // it's a left
              else
                vrelation[2] = 4; // it's a center

              // A triangle is only dropped when all three vertices lie beyond the same plane. One
              // that straddles a side plane is kept whole, as no cut is made against the sides.
              if ( ( ( vrelation[0] == 1 ) && ( vrelation[1] == 1 ) && ( vrelation[2] == 1 ) ) || ( ( vrelation[0] == 2 ) && ( vrelation[1] == 2 ) && ( vrelation[2] == 2 ) ) )
              {
                // totally outside!
                poly.IsClipped = true;

                continue;
              }

              // ============================
              // TOP AND BOTTOM CLIPPING

              // build half vertical distance for z = -zval
              curToAddY = ( .5f * camera.viewplane_height / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_a].z;


              if ( originalVertex[orig_poly_vertex_idx_a].y > curToAddY )
                vrelation[0] = 1; // it's above the top
              else if ( originalVertex[orig_poly_vertex_idx_a].y < -curToAddY )
                vrelation[0] = 2; // it's below the bottom
              else
                vrelation[0] = 4; // it's inside

              curToAddY = ( .5f * camera.viewplane_height / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_b].z;

              if ( originalVertex[orig_poly_vertex_idx_b].y > curToAddY )
                vrelation[1] = 1; // it's above the top
              else if ( originalVertex[orig_poly_vertex_idx_b].y < -curToAddY )
                vrelation[1] = 2; // it's below the bottom
              else
                vrelation[1] = 4; // it's inside

              curToAddY = ( .5f * camera.viewplane_height / camera.ViewingDistance ) * originalVertex[orig_poly_vertex_idx_c].z;

              if ( originalVertex[orig_poly_vertex_idx_c].y > curToAddY )
                vrelation[2] = 1; // it's above the top
              else if ( originalVertex[orig_poly_vertex_idx_c].y < -curToAddY )
                vrelation[2] = 2; // it's below the bottom
              else
                vrelation[2] = 4; // it's inside

              if ( ( ( vrelation[0] == 1 ) && ( vrelation[1] == 1 ) && ( vrelation[2] == 1 ) ) || ( ( vrelation[0] == 2 ) && ( vrelation[1] == 2 ) && ( vrelation[2] == 2 ) ) )
              {
                // totally outside!
                poly.IsClipped = true;

                continue;
              }

              // ============================
              // FAR AND NEAR Z CLIPPING
              verticesInside = 0;

              if ( originalVertex[orig_poly_vertex_idx_a].z > camera.FarClipZ )
                vrelation[0] = 1; // it's a Far
              else if ( originalVertex[orig_poly_vertex_idx_a].z < camera.NearClipZ )
                vrelation[0] = 2; // it's a Near
              else
              {
                vrelation[0] = 4; // it's a center
                verticesInside++;
              }

              if ( originalVertex[orig_poly_vertex_idx_b].z > camera.FarClipZ )
                vrelation[1] = 1; // it's a Far
              else if ( originalVertex[orig_poly_vertex_idx_b].z < camera.NearClipZ )
                vrelation[1] = 2; // it's a Near
              else
              {
                vrelation[1] = 4; // it's a center
                verticesInside++;
              }

              if ( originalVertex[orig_poly_vertex_idx_c].z > camera.FarClipZ )
                vrelation[2] = 1; // it's a Far
              else if ( originalVertex[orig_poly_vertex_idx_c].z < camera.NearClipZ )
                vrelation[2] = 2; // it's a Near
              else
              {
                vrelation[2] = 4; // it's a center
                verticesInside++;
              }

              // Triangles crossing the far plane are not cut; only the near plane below produces
              // new geometry.
              if ( ( ( vrelation[0] == 1 ) && ( vrelation[1] == 1 ) && ( vrelation[2] == 1 ) ) || ( ( vrelation[0] == 2 ) && ( vrelation[1] == 2 ) && ( vrelation[2] == 2 ) ) )
              {
                // totally outside!
                poly.IsClipped = true;

                continue;
              }

              // A far vertex lies beyond the near plane too, and is not cut, so the near cut
              // keeps it as it keeps an inside one.
              for ( m = 0; m < 3; m++ )
              {
                if ( vrelation[m] == 1 )
                {
                  vrelation[m] = 4;
                  verticesInside++;
                }
              }

              // if at least one vertex of a poly is near, we need to clip it at the near z
              if ( ( ( vrelation[0] | vrelation[1] | vrelation[2] ) & 2 ) != 0 )
              {
                // With one vertex inside, the other two corners are put on two new points on the
                // near plane, and the triangle shrinks without a new triangle.
                if ( verticesInside == 1 )
                {
                  // ================================
                  // make sure what vertex is actually inside
                  if      ( vrelation[0] == 4 )
                  {
                    vertexInPoly2 = orig_poly_vertex_idx_a;
                    vertexInPoly1 = orig_poly_vertex_idx_b;
                    pointsInPoly = orig_poly_vertex_idx_c;
                    
                    replacementPointIDX_TARGET = 0;
                    replacementPointIDX_b = 1;
                    replacementPointIDX_c = 2;

                    // the outside corners are pointed at the two new points made below
                    poly.AngleB = lastVert;
                    poly.AngleC = lastVert + 1;
                  }
                  else if ( vrelation[1] == 4 )
                  {
                    vertexInPoly2 = orig_poly_vertex_idx_b;
                    vertexInPoly1 = orig_poly_vertex_idx_c;
                    pointsInPoly = orig_poly_vertex_idx_a;

                    replacementPointIDX_TARGET = 1;
                    replacementPointIDX_b = 2;
                    replacementPointIDX_c = 0;

                    poly.AngleC = lastVert;
                    poly.AngleA = lastVert + 1;
                  }
                  else
                  {
                    vertexInPoly2 = orig_poly_vertex_idx_c;
                    vertexInPoly1 = orig_poly_vertex_idx_a;
                    pointsInPoly = orig_poly_vertex_idx_b;

                    replacementPointIDX_TARGET = 2;
                    replacementPointIDX_b = 0;
                    replacementPointIDX_c = 1;

                    poly.AngleA = lastVert;
                    poly.AngleB = lastVert + 1;
                  }

                  // ================================
                  // do clipping!!!
                  // a. find the clipping of first inner vertex edge and move the outer vertex onto the clipping depth.
                  TempV4 = gbVector4D.Build( new gbVector4D( originalVertex[vertexInPoly2].x, originalVertex[vertexInPoly2].y, originalVertex[vertexInPoly2].z, 1 ), new gbVector4D( originalVertex[vertexInPoly1].x, originalVertex[vertexInPoly1].y, originalVertex[vertexInPoly1].z, 1 ) );

                  // t is the fraction along the edge, from the inside vertex, at which z reaches
                  // NearClipZ, with TempV4 used as the edge from the first point toward the
                  // second. Example: inside z = 10, outside z = 2, NearClipZ = 5 gives t = (5 -
                  // 10) / (2 - 10) = 0.625, and x and y advance by the same fraction.
                  interpVal = ( camera.NearClipZ - originalVertex[vertexInPoly2].z ) / TempV4.Z;

                  curToAddX = originalVertex[vertexInPoly2].x + ( TempV4.X ) * interpVal;
                  curToAddY = originalVertex[vertexInPoly2].y + ( TempV4.Y ) * interpVal;

                  // The outside vertex stays where it is for the other triangles that share it;
                  // this one gets a copy on the near plane.
                  newVertIdx = lastVert - lastVertInPol;

                  newVertices[newVertIdx] = new gbVertex4D( originalPoints[vertexInPoly1] );
                  newVertices[newVertIdx].v.X = curToAddX;
                  newVertices[newVertIdx].v.Y = curToAddY;
                  newVertices[newVertIdx].v.Z = camera.NearClipZ;
                  lastVert++;

                  // b. same for the second inner vertex edge
                  TempV4 = gbVector4D.Build( new gbVector4D( originalVertex[vertexInPoly2].x, originalVertex[vertexInPoly2].y, originalVertex[vertexInPoly2].z, 1 ), new gbVector4D( originalVertex[pointsInPoly].x, originalVertex[pointsInPoly].y, originalVertex[pointsInPoly].z, 1 ) );

                  // COULD USE PRECALCULATED DATA FOR XY SCREEN LOC
                  interpVal2 = ( camera.NearClipZ - originalVertex[vertexInPoly2].z ) / TempV4.Z;

                  curToAddX = originalVertex[vertexInPoly2].x + ( TempV4.X ) * interpVal2;
                  curToAddY = originalVertex[vertexInPoly2].y + ( TempV4.Y ) * interpVal2;

                  newVertices[newVertIdx + 1] = new gbVertex4D( originalPoints[pointsInPoly] );
                  newVertices[newVertIdx + 1].v.X = curToAddX;
                  newVertices[newVertIdx + 1].v.Y = curToAddY;
                  newVertices[newVertIdx + 1].v.Z = camera.NearClipZ;
                  lastVert++;

                  // c. interpolate the texture coordinates from the inside vertex
                  if ( poly.ShadeModeIsTexture )
                  {
                    // interpVal belongs to the edge toward the corner after the inside one, and
                    // interpVal2 to the edge toward the corner after that, matching the rotation
                    // above.
                    if ( vrelation[0] == 4 )
                    {
                      poly.txrB.X = poly.txrA.X + ( poly.txrB.X - poly.txrA.X ) * interpVal;
                      poly.txrB.Y = poly.txrA.Y + ( poly.txrB.Y - poly.txrA.Y ) * interpVal;
                      poly.txrC.X = poly.txrA.X + ( poly.txrC.X - poly.txrA.X ) * interpVal2;
                      poly.txrC.Y = poly.txrA.Y + ( poly.txrC.Y - poly.txrA.Y ) * interpVal2;
                    }
                    else if ( vrelation[1] == 4 )
                    {
                      poly.txrC.X = poly.txrB.X + ( poly.txrC.X - poly.txrB.X ) * interpVal;
                      poly.txrC.Y = poly.txrB.Y + ( poly.txrC.Y - poly.txrB.Y ) * interpVal;
                      poly.txrA.X = poly.txrB.X + ( poly.txrA.X - poly.txrB.X ) * interpVal2;
                      poly.txrA.Y = poly.txrB.Y + ( poly.txrA.Y - poly.txrB.Y ) * interpVal2;
                    }
                    else
                    {
                      poly.txrA.X = poly.txrC.X + ( poly.txrA.X - poly.txrC.X ) * interpVal;
                      poly.txrA.Y = poly.txrC.Y + ( poly.txrA.Y - poly.txrC.Y ) * interpVal;
                      poly.txrB.X = poly.txrC.X + ( poly.txrB.X - poly.txrC.X ) * interpVal2;
                      poly.txrB.Y = poly.txrC.Y + ( poly.txrB.Y - poly.txrC.Y ) * interpVal2;
                    }
                  }
                  
                  // d. interpolate the lit colors from the inside vertex
                  if ( poly.ShadeModeIsGouraud || poly.ShadeModeIsPhong )
                  {
                    try
                    {
                      // The three-argument FromArgb sets alpha to 255 and throws if a channel
                      // leaves 0 to 255. The catch then keeps whatever colour was already written.
                      poly.LitColor[replacementPointIDX_b] = Color.FromArgb( (int) ( poly.LitColor[replacementPointIDX_TARGET].R + ( poly.LitColor[replacementPointIDX_b].R - poly.LitColor[replacementPointIDX_TARGET].R ) * interpVal ), (int) ( poly.LitColor[replacementPointIDX_TARGET].G + ( poly.LitColor[replacementPointIDX_b].G - poly.LitColor[replacementPointIDX_TARGET].G ) * interpVal ), (int) ( poly.LitColor[replacementPointIDX_TARGET].B + ( poly.LitColor[replacementPointIDX_b].B - poly.LitColor[replacementPointIDX_TARGET].B ) * interpVal ) );

                      poly.LitColor[replacementPointIDX_c] = Color.FromArgb( (int) ( poly.LitColor[replacementPointIDX_TARGET].R + ( poly.LitColor[replacementPointIDX_c].R - poly.LitColor[replacementPointIDX_TARGET].R ) * interpVal2 ), (int) ( poly.LitColor[replacementPointIDX_TARGET].G + ( poly.LitColor[replacementPointIDX_c].G - poly.LitColor[replacementPointIDX_TARGET].G ) * interpVal2 ), (int) ( poly.LitColor[replacementPointIDX_TARGET].B + ( poly.LitColor[replacementPointIDX_c].B - poly.LitColor[replacementPointIDX_TARGET].B ) * interpVal2 ) );
                    }
                    catch ( System.Exception es )
                    {
                      string error = es.Message;
                    }
                  }
                }
                else if ( verticesInside > 1 )
                {
                  int gtZaCoord;
                  int gtZbCoord;
                  int gtZcCoord;

                  // gtZaCoord is the single near vertex, and the other two follow it in winding
                  // order. The part left in front of the near plane is the quad P1, b, c, P2, with
                  // P1 on edge a-b and P2 on edge a-c.
                  if ( vrelation[0] == 2 )
                  {
                    gtZaCoord = orig_poly_vertex_idx_a;
                    gtZbCoord = orig_poly_vertex_idx_b;
                    gtZcCoord = orig_poly_vertex_idx_c;
                  }
                  else if ( vrelation[1] == 2 )
                  {
                    gtZaCoord = orig_poly_vertex_idx_b;
                    gtZbCoord = orig_poly_vertex_idx_c;
                    gtZcCoord = orig_poly_vertex_idx_a;
                  }
                  else
                  {
                    gtZaCoord = orig_poly_vertex_idx_c;
                    gtZbCoord = orig_poly_vertex_idx_a;
                    gtZcCoord = orig_poly_vertex_idx_b;
                  }

                  // influence (one outside)-(two inside): 
                  // the remaining quad must be split into two triangles

                  // =============================
                  // THIS PART INTERPOLATES THE VALUES AND RECALCULATES THE POSITIONS UP TO THE POINT OF INTERSECTION

                  // For z boundaries we divide X and Y and make them into ( x1' = x0 + (x1 - x0) * R0 )
                  TempV4 = gbVector4D.Build( new gbVector4D( originalVertex[gtZaCoord].x, originalVertex[gtZaCoord].y, originalVertex[gtZaCoord].z, 1 ), new gbVector4D( originalVertex[gtZbCoord].x, originalVertex[gtZbCoord].y, originalVertex[gtZbCoord].z, 1 ) );

                  // COULD USE PRECALCULATED DATA FOR XY SCREEN LOC
                  interpVal = ( camera.NearClipZ - originalVertex[gtZaCoord].z ) / TempV4.Z;

                  curToAddX = originalVertex[gtZaCoord].x + TempV4.X * interpVal;
                  curToAddY = originalVertex[gtZaCoord].y + TempV4.Y * interpVal;

                  TempV4 = gbVector4D.Build( new gbVector4D( originalVertex[gtZaCoord].x, originalVertex[gtZaCoord].y, originalVertex[gtZaCoord].z, 1 ), new gbVector4D( originalVertex[gtZcCoord].x, originalVertex[gtZcCoord].y, originalVertex[gtZcCoord].z, 1 ) );

                  interpVal2 = ( camera.NearClipZ - originalVertex[gtZaCoord].z ) / TempV4.Z;

                  curToAddX2 = originalVertex[gtZaCoord].x + TempV4.X * interpVal2;
                  curToAddY2 = originalVertex[gtZaCoord].y + TempV4.Y * interpVal2;

                  // ===============================
                  // THIS PART ADDS THE TWO NEW POINTS INTO THE VERTEX REPOSITORY
                  newVertIdx = lastVert - lastVertInPol;

                  // The vertex is copied from the corner whose edge it lies on, and then only its
                  // position is overwritten.
                  newVertices[newVertIdx] = new gbVertex4D( originalPoints[gtZbCoord] );
                  newVertices[newVertIdx].v.X = curToAddX;
                  newVertices[newVertIdx].v.Y = curToAddY;
                  newVertices[newVertIdx].v.Z = camera.NearClipZ;
                  lastVert++;

                  newVertices[newVertIdx + 1] = new gbVertex4D( originalPoints[gtZcCoord] );
                  newVertices[newVertIdx + 1].v.X = curToAddX2;
                  newVertices[newVertIdx + 1].v.Y = curToAddY2;
                  newVertices[newVertIdx + 1].v.Z = camera.NearClipZ;
                  lastVert++;

                  // ===============================
                  // THIS PART ADDS THE SECOND TRIANGLE OF THE SPLIT
                  newPolyIdx = origPolCount - numPolsInOriginalObject;

                  origPolygonRef[newPolyIdx] = new gbPoly4D( -1, -1, -1 );

                  // AverageZ and the normal are taken from the parent unchanged. The texture
                  // coordinates and colours of the new corners are set below, from their places
                  // on the cut edges.
                  origPolygonRef[newPolyIdx].AverageZ = poly.AverageZ;
                  origPolygonRef[newPolyIdx].BorderColor = poly.BorderColor;
                  origPolygonRef[newPolyIdx].color = poly.color;
                  origPolygonRef[newPolyIdx].debugInfo = poly.debugInfo;
                  origPolygonRef[newPolyIdx].Is2sided = poly.Is2sided;
                  origPolygonRef[newPolyIdx].IsActive = poly.IsActive;
                  origPolygonRef[newPolyIdx].IsBackFace = poly.IsBackFace;
                  origPolygonRef[newPolyIdx].isBorderStrip = poly.isBorderStrip;
                  origPolygonRef[newPolyIdx].isBottomFace = poly.isBottomFace;
                  origPolygonRef[newPolyIdx].IsClipped = poly.IsClipped;
                  origPolygonRef[newPolyIdx].IsLit = poly.IsLit;
                  origPolygonRef[newPolyIdx].IsNULL = poly.IsNULL;
                  origPolygonRef[newPolyIdx].isTopFace = poly.isTopFace;
                  origPolygonRef[newPolyIdx].IsTransparent = poly.IsTransparent;
                  origPolygonRef[newPolyIdx].lineABisBorderLine = poly.lineABisBorderLine;
                  origPolygonRef[newPolyIdx].lineBCisBorderLine = poly.lineBCisBorderLine;
                  origPolygonRef[newPolyIdx].lineCAisBorderLine = poly.lineCAisBorderLine;
                  origPolygonRef[newPolyIdx].smartChartRegionID = poly.smartChartRegionID;
                  origPolygonRef[newPolyIdx].smartChartCategoryID = poly.smartChartCategoryID;
                  origPolygonRef[newPolyIdx].smartChartSeriesID = poly.smartChartSeriesID;
                  // The new poly gets its own colour array instead of sharing the parent's.
                  origPolygonRef[newPolyIdx].LitColor = new Color[3];
                  origPolygonRef[newPolyIdx].MaterialIndex = poly.MaterialIndex;
                  origPolygonRef[newPolyIdx].nLength = poly.nLength;
                  origPolygonRef[newPolyIdx].normal = poly.normal;
                  origPolygonRef[newPolyIdx].ShadeModeIsEmissive = poly.ShadeModeIsEmissive;
                  origPolygonRef[newPolyIdx].ShadeModeIsFlat = poly.ShadeModeIsFlat;
                  origPolygonRef[newPolyIdx].ShadeModeIsGouraud = poly.ShadeModeIsGouraud;
                  origPolygonRef[newPolyIdx].ShadeModeIsPhong = poly.ShadeModeIsPhong;
                  origPolygonRef[newPolyIdx].ShadeModeIsTexture = poly.ShadeModeIsTexture;
                  origPolygonRef[newPolyIdx].texture = poly.texture;
                  origPolygonRef[newPolyIdx].tvlist = poly.tvlist;
                  origPolygonRef[newPolyIdx].txrA = poly.txrA;
                  origPolygonRef[newPolyIdx].txrB = poly.txrB;
                  origPolygonRef[newPolyIdx].txrC = poly.txrC;
                  origPolygonRef[newPolyIdx].vlist = poly.vlist;

                  origPolCount++;

                  // Re-Encode the ORIGINAL POLYGON: the near vertex is replaced by the first new point.
                  // The new corners take the texture coordinates and colours of their places on
                  // the cut edges: interpVal toward the next corner, interpVal2 toward the one after.
                  if ( vrelation[0] == 2 )
                  {
                    poly.AngleA = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleA = lastVert - 1;
                    origPolygonRef[newPolyIdx].AngleB = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleC = gtZcCoord;
                    origPolygonRef[newPolyIdx].txrA = Interpolate( poly.txrA, poly.txrC, interpVal2 );
                    poly.txrA = Interpolate( poly.txrA, poly.txrB, interpVal );
                    origPolygonRef[newPolyIdx].txrB = poly.txrA;
                    origPolygonRef[newPolyIdx].txrC = poly.txrC;
                    origPolygonRef[newPolyIdx].LitColor[0] = Interpolate( poly.LitColor[0], poly.LitColor[2], interpVal2 );
                    poly.LitColor[0] = Interpolate( poly.LitColor[0], poly.LitColor[1], interpVal );
                    origPolygonRef[newPolyIdx].LitColor[1] = poly.LitColor[0];
                    origPolygonRef[newPolyIdx].LitColor[2] = poly.LitColor[2];
                  }
                  else if ( vrelation[1] == 2 )
                  {
                    poly.AngleB = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleA = lastVert - 1;
                    origPolygonRef[newPolyIdx].AngleB = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleC = gtZcCoord;
                    origPolygonRef[newPolyIdx].txrA = Interpolate( poly.txrB, poly.txrA, interpVal2 );
                    poly.txrB = Interpolate( poly.txrB, poly.txrC, interpVal );
                    origPolygonRef[newPolyIdx].txrB = poly.txrB;
                    origPolygonRef[newPolyIdx].txrC = poly.txrA;
                    origPolygonRef[newPolyIdx].LitColor[0] = Interpolate( poly.LitColor[1], poly.LitColor[0], interpVal2 );
                    poly.LitColor[1] = Interpolate( poly.LitColor[1], poly.LitColor[2], interpVal );
                    origPolygonRef[newPolyIdx].LitColor[1] = poly.LitColor[1];
                    origPolygonRef[newPolyIdx].LitColor[2] = poly.LitColor[0];
                  }
                  else
                  {
                    poly.AngleC = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleA = lastVert - 1;
                    origPolygonRef[newPolyIdx].AngleB = lastVert - 2;
                    origPolygonRef[newPolyIdx].AngleC = gtZcCoord;
                    origPolygonRef[newPolyIdx].txrA = Interpolate( poly.txrC, poly.txrB, interpVal2 );
                    poly.txrC = Interpolate( poly.txrC, poly.txrA, interpVal );
                    origPolygonRef[newPolyIdx].txrB = poly.txrC;
                    origPolygonRef[newPolyIdx].txrC = poly.txrB;
                    origPolygonRef[newPolyIdx].LitColor[0] = Interpolate( poly.LitColor[2], poly.LitColor[1], interpVal2 );
                    poly.LitColor[2] = Interpolate( poly.LitColor[2], poly.LitColor[0], interpVal );
                    origPolygonRef[newPolyIdx].LitColor[1] = poly.LitColor[2];
                    origPolygonRef[newPolyIdx].LitColor[2] = poly.LitColor[1];
                  }

                  if ( poly.ShadeModeIsFlat || poly.ShadeModeIsEmissive )
                  {
                    origPolygonRef[newPolyIdx].LitColor[0] = poly.LitColor[0];
                  }
                }
              }
            }
          }

          // Every cut adds vertices, so checking vertices alone tells whether the group changed.
          // An untouched group keeps its arrays.
          if ( lastVert > lastVertInPol )
          {
            rVertices = new Com.MelvoLor.GeoChart._4D.gbVertex4D[lastVert];
            clippedPoly = new gbPoly4D[origPolCount];

            // Original polys and vertices keep their positions, so every index already stored in a
            // poly stays valid. The added ones are appended after them.
            System.Array.Copy( obj.Triangles[j], 0, clippedPoly, 0, numPolsInOriginalObject );
            System.Array.Copy( origPolygonRef, 0, clippedPoly, numPolsInOriginalObject, origPolCount - numPolsInOriginalObject );

            System.Array.Copy( obj.PointsTRAN[j], 0, rVertices, 0, lastVertInPol );
            System.Array.Copy( newVertices, 0, rVertices, lastVertInPol, lastVert - lastVertInPol );

            // Every poly, old and new, is pointed at the merged vertex list so the new indices
            // resolve against the array that holds them.
            for ( m = 0; m < origPolCount; m++ )
            {
              clippedPoly[m].tvlist = rVertices;
            }

            obj.PointsTRAN[j] = rVertices;
            obj.Triangles[j] = clippedPoly;
          }
        }
        return 0;
      }
      catch ( System.Exception es )
      {
        string error = es.Message;
      }
      return 0;
    }

    /// <summary>
    /// The texture coordinates a fraction t of the way from a to b.
    /// </summary>
    private static gbPoint2D Interpolate( gbPoint2D a, gbPoint2D b, float t )
    {
      return new gbPoint2D( a.X + ( b.X - a.X ) * t, a.Y + ( b.Y - a.Y ) * t );
    }

    /// <summary>
    /// The colour a fraction t of the way from a to b.
    /// </summary>
    private static Color Interpolate( Color a, Color b, float t )
    {
      return Color.FromArgb( (int) ( a.R + ( b.R - a.R ) * t ), (int) ( a.G + ( b.G - a.G ) * t ), (int) ( a.B + ( b.B - a.B ) * t ) );
    }
  }
}
