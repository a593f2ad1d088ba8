using System;
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Common
{
    /// <summary>
    /// The event args class that provides infromation on percentage usage and message hint
    /// </summary>
    public partial class ProgressEventArgs : System.EventArgs
    {
        /// <summary>
        /// int - percentage of completion
        /// </summary>
        public int Percentage;

        /// <summary>
        /// string - Message hint of work being performed
        /// </summary>
        public string Message;

        /// <summary>
        /// Tells the receiver whether imgPreview carries an image. The two-argument constructor
        /// leaves this false and imgPreview null.
        /// </summary>
        public bool hasImageForPreview;

        public Bitmap imgPreview;

        /// <summary>
        /// The constructor of ProgressEventArgs called by initializing event
        /// </summary>
        /// <param name="percentage">int - percentage to send</param>
        /// <param name="message">string - message displayed to user</param>
        public ProgressEventArgs(int percentage, string message)
        {
            Percentage = percentage;
            Message = message;
            hasImageForPreview = false;
        }

        public ProgressEventArgs(int percentage, string message, bool hasImage, Bitmap image)
        {
            Percentage = percentage;
            Message = message;
            hasImageForPreview = hasImage;
            imgPreview = image;
        }

    }

    /// <summary>
    /// Protperty element of chart movement
    /// </summary>
    public struct RegionChartMovement
    {
        /// <summary>
        /// int - Number of units the region chart will move forward/backward (negative/positive) in relation to the center
        /// </summary>
        public int moveForward; 

        /// <summary>
        /// int - Number of units the region chart will move left/right (negative/positive) in relation to the center
        /// </summary>
        public int moveRight;

        /// <summary>
        /// Parameters come right then forward, the reverse of the field declaration order.
        /// </summary>
        public RegionChartMovement(int MoveRight, int MoveForward)
        {
            moveRight = MoveRight;
            moveForward = MoveForward;
        }
    }

    /// <summary>
    /// Properties part of the region
    /// </summary>
    public partial class RegionProperties
    {
        /// <summary>
        /// All settings write through to this shared chart, both for data lookups and for the dirty
        /// flags raised on change.
        /// </summary>
        private CommonGeoChart ParentClass;

        /// <summary>
        /// RegionProperties.RegionChartProperties - a property to customize region
        /// </summary>
        public RegionChartProperties Chart;


        internal RegionProperties(CommonGeoChart ParentClass)
        {
            this.ParentClass = ParentClass;

            // The chart settings get the same parent, so their changes flag the same chart.
            Chart = new RegionChartProperties(ParentClass);
        }


        /// <summary>
        /// Counts the sum of region's value
        /// </summary>
        /// <returns>float - Sum of value</returns>
        public float Sum()
        {
            // Sums are looked up by the current key, so changing Key changes which data is summed.
            return ParentClass.data.SumValue(key);
        }


        /// <summary>
        /// Counts the sum of region's value on certain data serie
        /// </summary>
        /// <returns>float - Sum of value on certain data serie</returns>
        public float Sum(string seriesKey)
        {
            return ParentClass.data.SumValue(key, seriesKey);
        }



        /// <summary>
        /// Color color - Color of top panel.
        /// </summary>
        public System.Drawing.Color TopColor
        {
            get { return topColor; }
            // Flags only on a real change. Color equality also compares name and known-colour
            // state, so a named colour and the same ARGB from FromArgb count as different.
            set { if (value != topColor) { topColor = value; ParentClass.DirtyVisualy = true; } }
        }

        /// <summary>
        /// Color color - Color of side panels.
        /// </summary>
        public System.Drawing.Color SideColor
        {
            get { return sideColor; }
            set { if (value != sideColor) { sideColor = value; ParentClass.DirtyVisualy = true; } }
        }


        /// <summary>
        /// int - Value of region's height
        /// </summary>
        public int Height
        {
            get { return regionHeight; }
            set
            {
                // Heights below 25 throw and leave the value unchanged; the default is 50. Size
                // changes raise DirtyRedimensioned rather than DirtyVisualy.
                if (value >= 25)
                {
                    if (value != regionHeight)
                    {
                        regionHeight = value;
                        ParentClass.DirtyRedimensioned = true;
                    }
                }
                else
                {
                    throw new System.Exception("Height cannot be less then 25 units.");
                }
            }
        }

        /// <summary>
        /// int - Value of region base altitude
        /// </summary>
        public int BaseAltitude
        {
            get { return regionBaseAltitude; }
            set
            {
                // Any value is accepted; the default is −50. Like Height, a change marks the chart
                // redimensioned.
                if (value != regionBaseAltitude)
                {
                    regionBaseAltitude = value;
                    ParentClass.DirtyRedimensioned = true;
                }
            }
        }


        /// <summary>
        /// string - The tag of the region
        /// </summary>
        public string Tag
        {
            get { return tag; }
            // CompareTo is called on the new value, so assigning null throws
            // NullReferenceException. It compares under the current culture, so strings that
            // culture treats as equal do not count as a change.
            set { if (value.CompareTo(tag) != 0) { tag = value; ParentClass.DirtyVisualy = true; } }
        }

        /// <summary>
        /// string - The description of the region
        /// </summary>
        public string Description
        {
            get { return description; }
            // Same null and comparison rule as Tag.
            set { if (value.CompareTo(description) != 0) { description = value; ParentClass.DirtyVisualy = true; } }
        }

        /// <summary>
        /// string - The alternative region name, shorter version of name suitable for charts
        /// </summary>
        public string Name2nd
        {
            get { return name2nd; }
            // Same null and comparison rule as Tag.
            set { if (value.CompareTo(name2nd) != 0) { name2nd = value; ParentClass.DirtyVisualy = true; } }
        }

        /// <summary>
        /// string - The name of the region
        /// </summary>
        public string Name
        {
            // Read-only outside the assembly; name is an internal field.
            get { return name; }
        }

        /// <summary>
        /// bool - Determines whether the region is visible
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { if (value != visible) { visible = value; ParentClass.DirtyVisualy = true; } }
        }

        /// <summary>
        /// string - The key for the region
        /// </summary>
        public string Key
        {
            get { return key; }
            // Same null and comparison rule as Tag. Only the visual flag is raised, although Sum
            // depends on the key.
            set { if (value.CompareTo(key) != 0) { key = value; ParentClass.DirtyVisualy = true; } }
        }

        #region Privates - internal
        private System.Drawing.Color topColor = System.Drawing.Color.FromArgb(60, 122, 53);
        private System.Drawing.Color sideColor = System.Drawing.Color.FromArgb(249, 160, 75);

        private int regionHeight = 50;
        private int regionBaseAltitude = -50;

        private string tag = "";
        private string description = "";
        private string name2nd = "";

        internal string name = "";
        internal string key = "";

        private bool visible = true;
        #endregion


        /// <summary>
        /// Class that contains properties of the region in regard of a chart
        /// </summary>
        public partial class RegionChartProperties
        {
            private CommonGeoChart ParentClass;

            #region Privates - internal
            private RegionChartMovement regionChartOffset;
            /// <summary>
            /// Defaults to false, so a region chart stays hidden until Visible is set, unlike the
            /// connection line, Back wall and Floor.
            /// </summary>
            private bool visible;

            /// <summary>
            /// Writable only inside the assembly. PositionX and PositionZ expose these read-only,
            /// and nothing here raises a dirty flag for them.
            /// </summary>
            internal int chartPositionX;
            internal int chartPositionZ;
            #endregion

            /// <summary>
            /// RegionProperties.RegionChartProperties.RegionChartConnectionProperties - Properties to customize connection line
            /// </summary>
            public RegionChartConnectionProperties Connection;

            internal RegionChartProperties(CommonGeoChart ParentClass)
            {
                this.ParentClass = ParentClass;
                visible = !ParentClass.Regions.Chart.InitialyHideAllCharts;
                Connection = new RegionChartConnectionProperties(ParentClass);
                Wall = new ChartRegionsChartsWallControler(ParentClass);
            }

            /// <summary>
            /// RegionProperties.RegionChartProperties.ChartRegionsChartsWallControler - Properies of wall
            /// </summary>
            public ChartRegionsChartsWallControler Wall;


            /// <summary>
            /// RegionChartMovement - Number of units the region chart will move forward/right in relation to the center
            /// </summary>
            public RegionChartMovement Offset
            {
                get { return regionChartOffset; }
                // Compared field by field because RegionChartMovement defines no equality
                // operator.
                set { if (regionChartOffset.moveForward != value.moveForward || regionChartOffset.moveRight != value.moveRight) { regionChartOffset = value; ParentClass.DirtyVisualy = true; } }
            }

            /// <summary>
            /// bool -  Determines whether the region chart is visible
            /// </summary>
            public bool Visible
            {
                get { return visible; }
                set { if (visible != value) { visible = value; ParentClass.DirtyVisualy = true; } }
            }

            /// <summary>
            /// int - Region's chart horizontal position (Inner use property)
            /// </summary>
            public int PositionX
            {
                get { return chartPositionX; }
            }

            /// <summary>
            /// int - Region's chart vertical position (Inner use property)
            /// </summary>
            public int PositionZ
            {
                get { return chartPositionZ; }
            }

            /// <summary>
            /// Class that contains properties to customize the connection line
            /// </summary>
            public class RegionChartConnectionProperties
            {
                private CommonGeoChart ParentClass;

                #region Privates - internal
                private System.Drawing.Color color = System.Drawing.Color.White;

                private bool visible = true;
                #endregion

                internal RegionChartConnectionProperties(CommonGeoChart ParentClass)
                {
                    this.ParentClass = ParentClass;
                }

                /// <summary>
                /// Color - Color of the connection line
                /// </summary>
                public System.Drawing.Color Color
                {
                    get { return color; }
                    set { if (color != value) { color = value; ParentClass.DirtyVisualy = true; } }
                }

                /// <summary>
                /// bool - Determines whether the connection line is visible
                /// </summary>
                public bool Visible
                {
                    get { return visible; }
                    set { if (visible != value) { visible = value; ParentClass.DirtyVisualy = true; } }
                }
            }

            /// <summary>
            /// Class that helps to manage the wall
            /// </summary>
            public class ChartRegionsChartsWallControler
            {
                CommonGeoChart ParentClass;

                /// <summary>
                /// ChartRegionsChartsWallExactControler - Controler of the back wall
                /// </summary>
                public ChartRegionsChartsWallExactControler Back;
                
                /// <summary>
                /// ChartRegionsChartsWallExactControler - Controler of the left wall counting from the center
                /// </summary>
                public ChartRegionsChartsWallExactControler Left;
   
                /// <summary>
                /// ChartRegionsChartsWallExactControler - Controler of the right wall counting from the center
                /// </summary>
                public ChartRegionsChartsWallExactControler Right;
   
                /// <summary>
                /// ChartRegionsChartsWallExactControler - Controler of the floor
                /// </summary>
                public ChartRegionsChartsWallExactControler Floor;

                #region Privates - internal
                private int width = 4;
                #endregion

                internal ChartRegionsChartsWallControler(CommonGeoChart ParentClass)
                {
                    this.ParentClass = ParentClass;

                    Back = new ChartRegionsChartsWallExactControler(ParentClass);
                    // Back and Floor start visible; Left and Right start hidden.
                    Left = new ChartRegionsChartsWallExactControler(ParentClass); Left.Visible = false;
                    Right = new ChartRegionsChartsWallExactControler(ParentClass); Right.Visible = false;
                    Floor = new ChartRegionsChartsWallExactControler(ParentClass);
                }

                /// <summary>
                /// Class that controls separated walls of the region's chart
                /// </summary>
                public class ChartRegionsChartsWallExactControler
                {
                    CommonGeoChart ParentClass;

                    private bool visible = true;

                    internal ChartRegionsChartsWallExactControler(CommonGeoChart ParentClass)
                    {
                        this.ParentClass = ParentClass;
                    }

                    /// <summary>
                    /// bool - Determines whether the wall is visible or hidden
                    /// </summary>
                    public bool Visible
                    {
                        get { return visible; }
                        set { if (visible != value) { visible = value; ParentClass.DirtyVisualy = true; } }
                    }
                }
            }
        }

    }

    /// <summary>
    /// A class to inform properties of categories. 
    /// </summary>
    public class CategoryProperties
    {
        private CommonGeoChart ParentClass;

        /// <summary>
        /// Must stay within colorsCategories. The colour lives in the chart's array and is read and
        /// written there on every access.
        /// </summary>
        internal int arrayIndex;


        internal CategoryProperties(CommonGeoChart ParentClass, int arrayIndex)
        {
            this.ParentClass = ParentClass;
            this.arrayIndex = arrayIndex;

        }

        /// <summary>
        /// Color - A color assigned to a category
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return ParentClass.data.colorsCategories[arrayIndex]; }
            // Only R, G and B are compared, so a change of alpha alone is neither stored nor
            // flagged.
            set { System.Drawing.Color tempColor = ParentClass.data.colorsCategories[arrayIndex]; if (value.R != tempColor.R || value.G != tempColor.G || value.B != tempColor.B) { ParentClass.data.colorsCategories[arrayIndex] = value; ParentClass.DirtyVisualy = true; } }
        }

    }



    /// <summary>
    /// A class to inform properties of data series. 
    /// </summary>
    public class SeriumProperties
    {
        private CommonGeoChart ParentClass;

        /// <summary>
        /// Must stay within colorsSeries, which is read and written on every access.
        /// </summary>
        internal int arrayIndex;

        internal SeriumProperties(CommonGeoChart ParentClass, int arrayIndex)
        {
            this.ParentClass = ParentClass;
            this.arrayIndex = arrayIndex;
        }

        /// <summary>
        /// Color - A color assigned to a data series
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return ParentClass.data.colorsSeries[arrayIndex]; }
            // Alpha-only changes are ignored here too.
            set { System.Drawing.Color tempColor = ParentClass.data.colorsSeries[arrayIndex]; if (value.R != tempColor.R || value.G != tempColor.G || value.B != tempColor.B) { ParentClass.data.colorsSeries[arrayIndex] = value; ParentClass.DirtyVisualy = true; } }

        }
   
    }

    /// <summary>
    /// Immutable triple. Equals and GetHashCode are not overridden, so Equals and hash-based
    /// collections use reference identity while == compares components.
    /// </summary>
    public class Vector3D
    {
        private float u;
        private float v;
        private float n;

        public Vector3D(float u, float v, float n)
        {
            this.u = u; this.v = v; this.n = n;
        }

        public float U { get { return this.u; } }
        public float V { get { return this.v; } }
        public float N { get { return this.n; } }


        /// <summary>
        /// Both operands are dereferenced, so comparing with null throws NullReferenceException.
        /// </summary>
        public static bool operator ==(Vector3D a, Vector3D b)
        {
            return (a.U == b.U && a.V == b.V && a.N == b.N);
        }


        public static bool operator !=(Vector3D a, Vector3D b)
        {
            // Exact float comparison; a NaN component makes == false and != true.
            return (a.U != b.U || a.V != b.V || a.N != b.N);
        }
    }

    /// <summary>
    /// Class that controls chart type properties 
    /// </summary>
    public class ChartTypeProperties
    { 
        private CommonGeoChart ParentClass;

        /// <summary>
        /// CommonGeoChart.ChartTypeProperties.ChartTypeCylinderProperties - Customizations for cylinder chart
        /// </summary>
        public ChartTypeCylinderProperties Cylinder;

        /// <summary>
        /// CommonGeoChart.ChartTypeProperties.ChartTypeCubeProperties - Customizations for cube chart. 
        /// </summary>
        public ChartTypeCubeProperties Cube;

        /// <summary>
        /// CommonGeoChart.ChartTypeProperties.ChartTypePieProperties - Customizations for pie chart. 
        /// </summary>
        public ChartTypePieProperties Pie;


        /// <summary>
        /// One customizer of each chart type is created up front. Each keeps its own ring colour
        /// and flags the same chart.
        /// </summary>
        internal ChartTypeProperties(CommonGeoChart ParentClass)
        {
            this.ParentClass = ParentClass;

            Cylinder = new ChartTypeCylinderProperties(ParentClass);
            Cube = new ChartTypeCubeProperties(ParentClass);
            Pie = new ChartTypePieProperties(ParentClass);
        }

        /// <summary>
        /// Class that holds properties to customize cylinder chart
        /// </summary>
        public class ChartTypeCylinderProperties
        {
            private CommonGeoChart ParentClass;

            #region Privates - internal
            private System.Drawing.Color ringColor = System.Drawing.Color.Black;
            #endregion

            internal ChartTypeCylinderProperties(CommonGeoChart ParentClass)
            {
                this.ParentClass = ParentClass;
            }

            /// <summary>
            /// Color - Ring color of the chart
            /// </summary>
            public System.Drawing.Color RingColor
            {
                get { return ringColor; }
                // Defaults to black; alpha-only changes are neither stored nor flagged.
                set { if (ringColor.R != value.R || ringColor.G != value.G || ringColor.B != value.B) { ringColor = value; ParentClass.DirtyVisualy = true; } }
            }
        }

        /// <summary>
        /// Class that holds properties to customize cube chart
        /// </summary>
        public class ChartTypeCubeProperties
        {
            private CommonGeoChart ParentClass;

            #region Privates - internal
            private System.Drawing.Color ringColor = System.Drawing.Color.Black;
            #endregion

            internal ChartTypeCubeProperties(CommonGeoChart ParentClass)
            {
                this.ParentClass = ParentClass;
            }

            /// <summary>
            /// Color - Ring color of the chart
            /// </summary>
            public System.Drawing.Color RingColor
            {
                get { return ringColor; }
                // Same rule as the cylinder ring colour.
                set { if (ringColor.R != value.R || ringColor.G != value.G || ringColor.B != value.B) { ringColor = value; ParentClass.DirtyVisualy = true; } }
            }

        }

        /// <summary>
        /// Class that holds properties to customize pie chart
        /// </summary>
        public class ChartTypePieProperties
        {
            private CommonGeoChart ParentClass;

            #region Privates - internal
            private System.Drawing.Color ringColor = System.Drawing.Color.Black;
            #endregion

            internal ChartTypePieProperties(CommonGeoChart ParentClass)
            {
                this.ParentClass = ParentClass;
            }

            /// <summary>
            /// Color - Ring color of the chart
            /// </summary>
            public System.Drawing.Color RingColor
            {
                get { return ringColor; }
                // Same rule as the cylinder ring colour.
                set { if (ringColor.R != value.R || ringColor.G != value.G || ringColor.B != value.B) { ringColor = value; ParentClass.DirtyVisualy = true; } }
            }
        }
    }
}
