/*
 * Stores a grid of float values with one GeoStorageSegmentLine per series, each holding one value
 * per category. Both counts must be positive for the grid to exist. Otherwise Data stays null, and
 * every method either does nothing or returns 0. Growth methods rebuild or extend the lines, and
 * the aggregate methods combine the per-line results.
 */
using System;

namespace Com.MelvoLor.GeoStorage
{

  public class GeoStorageSegment: ICloneable
  {

    public GeoStorageSegmentLine[] Data;
    
    private int CategoryCount = 0;
    private int SeriesCount = 0;

    /// <summary>
    /// Both counts must be positive. For example, new GeoStorageSegment(3, 0) leaves both counts at
    /// 0 and Data null, and AddSeries and AddCategory can never grow it afterwards.
    /// </summary>
    public GeoStorageSegment( int CategoryCount, int SeriesCount)
    {

      if( CategoryCount > 0 && SeriesCount > 0)
      {
        Data = new GeoStorageSegmentLine[SeriesCount];
      
        for( int ii = 0; ii < SeriesCount; ii++)
        {
          Data[ii] = new GeoStorageSegmentLine( CategoryCount );
        }

        this.CategoryCount = CategoryCount;
        this.SeriesCount = SeriesCount;
        
      }
      
    }

    /// <summary>
    /// Builds a series array one longer, copies each existing value into fresh lines, and appends
    /// an all-zero line. For example, 2 series of 3 categories become 3 series, the last holding 0,
    /// 0, 0. The old line objects are no longer part of Data.
    /// </summary>
    public void AddSeries()
    {

      GeoStorageSegmentLine[] temp = new GeoStorageSegmentLine[ SeriesCount + 1 ];

      if( CategoryCount > 0 && SeriesCount > 0 )
      {

        for( int ii = 0; ii < SeriesCount; ii++ )
        {
          temp[ii] = new GeoStorageSegmentLine( CategoryCount );
          for( int jj = 0; jj < CategoryCount; jj++ )
          {
            temp[ii].Data[jj] = Data[ii].Data[jj];
          }
          
        }

        temp[SeriesCount] = new GeoStorageSegmentLine( CategoryCount );

        SeriesCount = SeriesCount + 1;
        Data = temp;
      }
      
    }

    /// <summary>
    /// Appends a zero to every line and keeps CategoryCount equal to each line's own count.
    /// </summary>
    public void AddCategory()
    {

      if( CategoryCount > 0 && SeriesCount > 0 )
      {
      
        foreach( GeoStorageSegmentLine line in Data )
        {
          line.AddCategory();
        }

        CategoryCount = CategoryCount + 1;
      }
      
    }
    
    /// <summary>
    /// Seeds with series 0's minimum and lowers it with each other series. An empty segment returns
    /// 0.
    /// </summary>
    public float MinimumValue()
    {

      float min = 0.0f;
      float curr_min = 0.0f;
      
      if( CategoryCount > 0 && SeriesCount > 0 )
      {

        min = Data[0].MinimumValue();
        
        for( int ii = 1; ii < SeriesCount; ii++ )
        {
          curr_min = Data[ii].MinimumValue();
          if( min > curr_min ) { min = curr_min; }
        }

      }

      return min;
    }

    /// <summary>
    /// Mirrors MinimumValue, raising the result with each series' maximum. An empty segment returns
    /// 0.
    /// </summary>
    public float MaximumValue()
    {
      float max = 0.0f;
      float curr_max = 0.0f;
      
      if( CategoryCount > 0 && SeriesCount > 0 )
      {

        max = Data[0].MaximumValue();
        
        for( int ii = 1; ii < SeriesCount; ii++ )
        {
          curr_max = Data[ii].MaximumValue();
          if( max < curr_max ) { max = curr_max; }
        }

      }

      return max;
    }

    /// <summary>
    /// Adds each series' own sum. For example, rows {1,2} and {3,4} give 10.
    /// </summary>
    public float SumValue()
    {
      float sum = 0.0f;
      
      if( CategoryCount > 0 && SeriesCount > 0 )
      {

        for( int ii = 0; ii < SeriesCount; ii++ )
        {
          sum = sum + Data[ii].SumValue();
        }

      }

      return sum;
    }
    
    /// <summary>
    /// Only the empty test guards this method. An index outside 0..SeriesCount-1 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public float SumValue( int seriesINDEX)
    {
      float sum = 0.0f;
      
      if( CategoryCount > 0 && SeriesCount > 0 )
      {
        sum = sum + Data[seriesINDEX].SumValue();
      }

      return sum;
    }
    
    #region ICloneable Members

    /// <summary>
    /// Copies every value into a new segment of the same size, so the copy shares no line or array
    /// with this one. An empty segment clones to another empty one.
    /// </summary>
    public object Clone()
    {
      GeoStorageSegment gs = new GeoStorageSegment( CategoryCount, SeriesCount );
      if( CategoryCount > 0 && SeriesCount > 0 )
      {
        for( int ii = 0; ii < SeriesCount; ii++)
        {
          for( int jj = 0; jj < CategoryCount; jj++)
          {
            gs.Data[ii].Data[jj] = Data[ii].Data[jj];
          }
        }

        this.CategoryCount = CategoryCount;
        this.SeriesCount = SeriesCount;
        
      }

      return gs;

    }
    #endregion
  }
}
