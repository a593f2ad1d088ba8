/*
 * Holds one series as a float per category and supports growth, minimum, maximum, sum and copy. A
 * non-positive count leaves Data null, after which every method does nothing or returns 0.
 */
using System;

namespace Com.MelvoLor.GeoStorage
{

  public class GeoStorageSegmentLine: ICloneable
  {

    public float[] Data;
    
    private int CategoryCount = 0;

    public GeoStorageSegmentLine( int CategoryCount)
    {

      if( CategoryCount > 0)
      {
        Data = new float[CategoryCount];
        
        this.CategoryCount = CategoryCount;
        
      }
      
    }

    /// <summary>
    /// Copies into an array one longer, leaving the new last slot at 0. A line built with count 0
    /// never grows.
    /// </summary>
    public void AddCategory()
    {

      if( CategoryCount > 0)
      {

        float[] temp = new float[CategoryCount + 1];
        
        for( int ii = 0; ii < CategoryCount; ii++ )
        {
          temp[ii] = Data[ii];
        }

        Data = temp;
        CategoryCount = CategoryCount + 1;
        
      }
      
    }
    
    /// <summary>
    /// Seeds with Data[0] and then scans every slot, including index 0 again, which leaves the
    /// result unchanged. For example, {4, -2, 7} gives -2.
    /// </summary>
    public float MinimumValue()
    {

      float min = 0.0f;

      if( CategoryCount > 0 )
      {
       
        min = Data[0];
        
        for( int ii = 0; ii < CategoryCount; ii++ )
        {
          if( min > Data[ii] ) { min = Data[ii]; }
        }

      }

      return min;
    }

    /// <summary>
    /// For {4, -2, 7} this gives 7. An empty line returns 0.
    /// </summary>
    public float MaximumValue()
    {
      float max = 0.0f;

      if( CategoryCount > 0 )
      {

        max = Data[0];
        
        for( int ii = 0; ii < CategoryCount; ii++ )
        {
          if( max < Data[ii] ) { max = Data[ii]; }
        }

      }

      return max;
    }

    /// <summary>
    /// For {4, -2, 7} this gives 9.
    /// </summary>
    public float SumValue()
    {
      float sum = 0.0f;

      if( CategoryCount > 0 )
      {

        for( int ii = 0; ii < CategoryCount; ii++ )
        {
          sum = sum + Data[ii];
        }

      }

      return sum;
    }
    
    #region ICloneable Members

    /// <summary>
    /// Copies each value into a new array, so the two lines never share storage.
    /// </summary>
    public object Clone()
    {
      GeoStorageSegmentLine line = new GeoStorageSegmentLine( CategoryCount );
      if( CategoryCount > 0 )
      {
        for( int ii = 0; ii < CategoryCount; ii++ )
        {
          line.Data[ii] = Data[ii];
        }
      }
      return line;
    }
    #endregion
  }
}
