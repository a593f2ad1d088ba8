/*
 * Renders a 3D geographic chart into a GDI+ bitmap and exposes its settings through nested
 * controller objects that all point back to one chart instance. The public constructor reads
 * defaults from an IGeoChartMetadata, fills a fresh storage with the metadata regions, and builds
 * the initial region meshes, camera and lights. Most controller setters compare the new value with
 * the stored one and, only on a change, raise a dirty flag on the parent chart. GetBitmap rebuilds
 * the world, rasterises it through the z-buffer at the size the quality coefficient gives,
 * downsamples it and overlays legend, title and border, but only while a dirty flag is set;
 * otherwise it returns a clone of the cached picture. The pixel lookup methods read region,
 * category and series indices back out of the z-buffer that the last render filled.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Com.MelvoLor.GeoChart._4D;
using Com.MelvoLor.GeoStorage;
using Com.MelvoLor.GeoChart.Manager;

namespace Com.MelvoLor.GeoChart.Common
{
    public partial class CommonGeoChart
    {
        #region Public properties
        /// <summary>
        /// Each controller is created once in the public constructor and holds a back-reference to
        /// this chart. Writing one of its properties usually just stores the value and marks the
        /// chart dirty; nothing is redrawn until the next GetBitmap call.
        /// </summary>
        public ChartRegionsControler Regions = null;
        public ChartRegionControler Region = null;
        public ChartBackgroundControler Background = null;
        public ChartBorderControler Border = null;
        public ChartTitleControler Title = null;
        public ChartLegendControler Legend = null;
        public ChartTypeProperties ChartTypeProperties = null;
        public ChartCategoriesControler Categories = null;
        public ChartSeriesControler Series = null;
        public ChartAxisXControler AxisX = null;
        public ChartAxisYControler AxisY = null;
        public ChartAxisZControler AxisZ = null;
        public ChartCameraControler Camera = null;
        public ChartLightControler Light = null;
        #endregion
        #region Internal properties
        /// <summary>
        /// The metadata is the single source of the region list. regionsProperties is filled in the
        /// order of ChartMetadata.GetRegions(), and InitChart pairs regions[i] with
        /// regionsProperties[i], so the region builder is expected to keep that same order.
        /// </summary>
        internal IGeoChartMetadata ChartMetadata = null;
        internal RegionHandling rgnHandler = null;
        /// <summary>
        /// Rebuilt from scratch on every render by ReconstructWorld, because the render pipeline
        /// transforms these objects in place.
        /// </summary>
        internal gbObject4D[] regions = null;
        internal RegionProperties[] regionsProperties = null;
        /// <summary>
        /// Assigned only in ReconstructWorld, so it stays null until the first GetBitmap call that
        /// actually renders.
        /// </summary>
        internal gbObject4D[] regionsCharts = null;
        #endregion
        #region Private properties
        /// <summary>
        /// Cached final picture at output size. GetBitmap hands out clones of it only, which lets
        /// the next render dispose the old one without affecting callers.
        /// </summary>
        private Bitmap bmpChart = null;
        /// <summary>
        /// Sized to the scaled render size in GetBitmap. Besides depth, it keeps per-pixel region,
        /// category and series indices that the GetPixelInfo methods read after a render.
        /// </summary>
        private gbZbuffer zBuffer = null;
        private gbRenderlist renderList = null;
        private gbCamera4D camera = null;
        /// <summary>
        /// Three light slots set up in InitChart: slot 0 is ambient, slot 1 is an infinite light
        /// that is switched off, and slot 2 is the infinite light driven by the Light controller
        /// and re-created on every render.
        /// </summary>
        private gbLight[] lights = new gbLight[3];
        internal ClippingRectangle clippingRectangle;
        private int width = 0;
        private int height = 0;

        /// <summary>
        /// These three defaults match the PremiumQuality case of the RenderingQuality setter.
        /// Assigning PremiumQuality on a fresh chart is therefore a no-op, because the setter only
        /// acts when the value changes.
        /// </summary>
        private RenderingQualityTypes renderingQuality = RenderingQualityTypes.PremiumQuality;
        /// <summary>
        /// Factor between the output size and the internal render size. For example, 2 renders an
        /// 800x600 chart at 1600x1200, and the pixel lookups multiply mouse coordinates by the same
        /// factor.
        /// </summary>
        private float scalingCoeficient = 2.0f;
        internal InterpolationMode interpolationMode = InterpolationMode.HighQualityBicubic;
        private ChartTypes typeP = ChartTypes.Pie;
        internal GeoStorage.GeoStorage data = null;
        #endregion
        #region Private members
        /// <summary>
        /// All four flags start true, so the first GetBitmap call always renders. They are cleared
        /// together only after a render that was not aborted.
        /// </summary>
        private Boolean dirtyVisualy = true;
        private Boolean dirtyResized = true;
        private Boolean dirtyRedimensioned = true;
        private Boolean dirtyDataStructureChanged = true;
        #endregion

        /// <summary>
        /// Blocks parameterless construction so that every instance goes through the metadata
        /// constructor, which is what sets up the controllers and storage the rest of the class
        /// relies on.
        /// </summary>
        private CommonGeoChart()
        {
            throw (new Exception("You can not call this constructor"));
        }
        /// <summary>
        /// The order matters here. Controllers must exist before the metadata defaults are written
        /// into them, storage must exist before any data call, and Width and Height must be set
        /// before InitChart, which passes them to the camera.
        /// </summary>
        public CommonGeoChart(IGeoChartMetadata chartMetadata,int width,int height)
        {
            Regions = new ChartRegionsControler(this);
            Region = new ChartRegionControler(this);
            Background = new ChartBackgroundControler(this);
            Border = new ChartBorderControler(this);
            Title = new ChartTitleControler(this);
            Legend = new ChartLegendControler(this);
            ChartTypeProperties = new ChartTypeProperties(this);
            Categories = new ChartCategoriesControler(this);
            Series = new ChartSeriesControler(this);
            Camera = new ChartCameraControler(this);
            Light = new ChartLightControler(this);
            AxisX = new ChartAxisXControler(this);
            AxisY = new ChartAxisYControler(this);
            AxisZ = new ChartAxisZControler(this);
             
           
            ChartMetadata = chartMetadata;
            
            // Only the default camera values come from metadata. The live Position, Orientation
            // and FieldOfView keep their field initialisers, so the first render uses (0, 500,
            // -500), rotation (40, 0, 0) and 90 degrees unless the caller copies the defaults
            // across.
            float[] tmp=ChartMetadata.GetCameraPositionXYZ();
            Camera.defaultPosition = new Point3D(tmp[0], tmp[1], tmp[2]);

            tmp = ChartMetadata.GetCameraRotationXYZ();
            Camera.defaultOrientation = new Vector3D(tmp[0], tmp[1], tmp[2]);

            // The DefaultFieldOfView setter throws if the metadata value lies outside its allowed
            // range, which aborts construction here.
            Camera.DefaultFieldOfView = ChartMetadata.GetCameraFOV();

           
            AxisY.UnitScale = ChartMetadata.GetYaxisUnitScale();
            
            // The default and the current value are both set, so a later reset to defaults
            // restores exactly what metadata gave. The size values are truncated to int because
            // Size holds integers; a metadata width of 12.7 becomes 12.
            Legend.DefaultPositionPercentage = new PointF(ChartMetadata.GetDefaultLegendLocationX(), ChartMetadata.GetDefaultLegendLocationY());
            Legend.PositionPercentage = Legend.DefaultPositionPercentage;
            Legend.DefaultSizePercentage = new Size((int)ChartMetadata.GetDefaultLegendSizeW(), (int)ChartMetadata.GetDefaultLegendSizeH());
            Legend.SizePercentage = Legend.DefaultSizePercentage;

            Title.DefaultPositionPercentage = new PointF(ChartMetadata.GetDefaultTitleLocationX(), ChartMetadata.GetDefaultTitleLocationY());
            Title.PositionPercentage = Title.DefaultPositionPercentage;
            Title.DefaultSizePercentage = new Size((int)ChartMetadata.GetDefaultTitleSizeW(), (int)ChartMetadata.GetDefaultTitleSizeH());
            Title.SizePercentage = Title.DefaultSizePercentage;

            // The same metadata value is read twice, once for the default and once for the live
            // percentage, so both start out equal.
            AxisX.DefaultWidthPercentage = ChartMetadata.GetDefaultRegionChartRelativeWidth();
            AxisX.WidthPercentage = ChartMetadata.GetDefaultRegionChartRelativeWidth();
            AxisZ.DefaultDepthPercentage = ChartMetadata.GetDefaultRegionChartRelativeDepth();
            AxisZ.DepthPercentage = ChartMetadata.GetDefaultRegionChartRelativeDepth();

            // The wall width goes through the Wall setters, and the metadata float is truncated
            // toward zero by the int cast.
            Regions.Chart.Wall.DefaultWidth = (int)ChartMetadata.GetDefaultWallWidth();
            Regions.Chart.Wall.Width = (int)ChartMetadata.GetDefaultWallWidth();

            // VerticalOffset is a float property, but the value is cast to int first, so any
            // fractional metadata offset is lost.
            Regions.Chart.VerticalOffset = (int)ChartMetadata.GetDefaultChartVerticalDisposition();

            Regions.Chart.InitialyHideAllCharts = ChartMetadata.GetDefaultHideRegionCharts();

            // Width and Height go through the range-checked setters. A constructor call with a
            // width below 200 or a height below 150 therefore throws before InitChart runs.
            InitStorage();
            this.Width = width;
            this.Height = height;

            InitChart();
            
        }
        /// <summary>
        /// Replaces the whole storage with a new one that holds only the metadata regions, so any
        /// series, categories and values added earlier are discarded. Because it is public, calling
        /// it later resets the chart's data.
        /// </summary>
        public void InitStorage()
        {
            data = new GeoStorage.GeoStorage();
            string tmpKEY,tmpName;
            foreach (IGeoChartRegion rgn in ChartMetadata.GetRegions())
            {
                tmpKEY = rgn.GetID();
                tmpName = rgn.GetName();
                data.AddRegion(tmpKEY, tmpName);
            }
            // Setting this flag also sets DirtyVisualy through the property, so the next GetBitmap
            // re-renders.
            DirtyDataStructureChanged = true;
        }

        /// <summary>
        /// Adds Series into data structure
        /// </summary>
        /// <param name="seriesID">Series ID</param>
        /// <param name="Name">Full string Series name (Ex. "Aluminijum")</param>
        public void AddSeries(string seriesID, string Name)
        {
            // The flag is raised before the storage call, so if AddSeries throws, the chart is
            // still marked for a fresh render.
            DirtyDataStructureChanged = true;        
            data.AddSeries(seriesID, Name);
        }
        /// <summary>
        /// Adds Series into data structure
        /// </summary>
        /// <param name="seriesID">Series ID</param>
        public void AddSeries(string seriesID)
        {
           
            // The ID is used as the display name as well.
            data.AddSeries(seriesID, seriesID);
        }

        /// <summary>
        /// Adds Category into data structure
        /// </summary>
        /// <param name="categoryID">Category ID</param>
        /// <param name="Name">Full string Category name (Ex. "Jun")</param>
        public void AddCategory(string categoryID, string Name)
        {
            DirtyDataStructureChanged = true;                  
            data.AddCategory(categoryID, Name);
        }

        /// <summary>
        /// Adds Category into data structure
        /// </summary>
        /// <param name="categoryID">Category ID</param>
        public void AddCategory(string categoryID)
        {
          
            // The ID is used as the display name as well.
            data.AddCategory(categoryID, categoryID);
        }

        /// <summary>
        /// Sets value into data structure
        /// </summary>
        /// <param name="regionID">Region ID - System ID code RegionCode (BIH, SRB)</param>
        /// <param name="categoryID">Category ID</param>
        /// <param name="seriesID">Series ID</param>
        /// <param name="Value">Value</param>
        public void SetData(string regionID, string categoryID, string seriesID, float Value)
        {
            // Every value write marks the structure as changed, which forces the next GetBitmap to
            // rebuild the region charts from storage.
            DirtyDataStructureChanged = true;
            data.Set(regionID, categoryID, seriesID, Value);            
        }

        /// <summary>
        /// Gets value into data structure
        /// </summary>
        /// <param name="regionID">Region ID - System ID code RegionCode (BIH, SRB)</param>
        /// <param name="categoryID">Category ID</param>
        /// <param name="seriesID">Series ID</param>
        public float GetData(string regionID, string categoryID, string seriesID)
        {
            // Read straight from storage. What happens for unknown IDs is decided by
            // GeoStorage.Get.
            return data.Get(regionID, categoryID, seriesID);
        }

        /// <summary>
        /// Creates the renderer state once at construction: z-buffer, render list, region handler,
        /// a default camera, the three lights, the per-region property objects and the initial
        /// region meshes. Later renders replace the camera, light 2 and the meshes, but keep the
        /// region properties created here.
        /// </summary>
        internal void InitChart()
        {
            zBuffer = new gbZbuffer();

            // Goes through the Mode setter, so the chart is marked dirty and the background is
            // filled with Background.Brush, which is white unless the caller sets another.
            Background.Mode = BackgroundModes.Brush;

            renderList = new gbRenderlist();
            

            rgnHandler = new RegionHandling();

            // A placeholder camera with near clip 5 and far clip 8000 at the current output size.
            // ReconstructWorld replaces it from the Camera controller on every render, so these
            // numbers only matter until the first GetBitmap.
            InitCamera(CameraModel.Euler, new gbVector4D(0, 1200, -1290, 1), new gbVector4D(60, 0, 0, 1), 5, 8000f, 90, Width, Height);

            // Light 0 is a constant mid-grey ambient term (192, 192, 192), and it is not
            // re-created in ReconstructWorld.
            gbLight.InitLight(lights, 0, LightState.On, LightType.Ambient, new gbPoint4D(0, 0, 0, 1), new gbVector4D(0, 0, 0, 1), Color.FromArgb(192, 192, 192), Color.Black, Color.Black, 0, 0, 0, 0, 0, 0);

            // The direction is normalised before InitLight, so only its heading (-800, 0, 600)
            // matters, not its length.
            gbVector4D dir = new gbVector4D(-800, 0, 600, 1);
            dir.Normalize();
            gbLight.InitLight(lights, 1, LightState.Off, LightType.Infinite, new gbPoint4D(0, 0, 0, 1), dir, Color.Black, Color.FromArgb(32, 32, 32), Color.Black, 0, 0, 0, 0, 0, 0);

            // This uses the Orientation getter, which returns the angle form (0, angle, 0), not
            // the stored direction components.
            gbVector4D lightDIR = new gbVector4D(Light.Orientation.U, Light.Orientation.V, Light.Orientation.N, 1);
            lightDIR.Normalize();
            gbLight.InitLight(lights, 2, LightState.On, LightType.Infinite, new gbPoint4D(0, 0, 0, 1), lightDIR, Color.Black, Color.FromArgb(64, 64, 64), Color.Black, 0, 0, 0, 0, 0, 0);
            // The identity transform copies local light data into the transformed slots, so the
            // lights are usable before any camera matrix exists.
            RegionHandling.Transform_Lights(lights, gbMatrix4D.Identity, TransformationControlFlags.TransformCopyLocalToTrans);
            

            // One property object per metadata region, in metadata order. Both display names start
            // as the region name, and key holds the region ID that ChartRegionControler looks up.
            regionsProperties = new RegionProperties[ChartMetadata.GetCount()];
            for (int i = 0; i < ChartMetadata.GetCount(); i++)
            {
                regionsProperties[i] = new RegionProperties(this);
                regionsProperties[i].name = ChartMetadata.GetRegions()[i].GetName();
                regionsProperties[i].Name2nd = ChartMetadata.GetRegions()[i].GetName();
                regionsProperties[i].key = ChartMetadata.GetRegions()[i].GetID();
            }

            // The region meshes are built before the loop below because each region's chart anchor
            // is taken from the mesh's LegendPosition.
            regions = rgnHandler.Create3Dregions(ChartMetadata, this, Regions.BottomColor, Regions.Border.Color);

            for (int i = 0; i < ChartMetadata.GetCount(); i++)
            {
                // X and Z are truncated to int. A legend position of (123.8, y, -40.6) gives
                // chartPositionX 123 and chartPositionZ -40.
                regionsProperties[i].Chart.chartPositionX = (int)(regions[i].LegendPosition.X);
                regionsProperties[i].Chart.chartPositionZ = (int)(regions[i].LegendPosition.Z);
            }
        }
        
        /// <summary>
        /// Replaces the current camera object with a new one. The third vector passed to
        /// gbCamera4D.InitCamera is the origin (0, 0, 0, 1).
        /// </summary>
        internal void InitCamera(CameraModel model, gbVector4D position, gbVector4D direction, float nearClip, float farClip, float FOV, int width, int height)
        {
            gbVector4D v4d = gbVector4D.FromXYZW(0f, 0f, 0f, 1f);
            camera = gbCamera4D.InitCamera(CameraModel.Euler, position, direction, v4d, nearClip, farClip, FOV, width, height);

        }

        /// <summary>
        /// Builds the world again for a picture of scaledSize: the regions and their charts from
        /// the current settings and data, the camera where Camera puts it, and the lights turned
        /// into the camera's view. The pipeline changes the objects it runs, so every picture
        /// needs a new world.
        /// </summary>
        internal void ReconstructWorld(Size scaledSize)
        {
            // Both mesh sets are rebuilt from current settings and data. Region colours come from
            // Regions.BottomColor and Regions.Border.Color, and charts use the vertical offset and
            // grid colour from Regions.Chart.
            regions = rgnHandler.Create3Dregions(ChartMetadata, this, Regions.BottomColor, Regions.Border.Color);
            regionsCharts = rgnHandler.CreateRegionsCharts(data, Regions.Chart.VerticalOffset, this, Regions.Chart.GridColor);

            // Takes the live camera values and the scaled render size, so the projection matches
            // the enlarged or reduced bitmap rather than the output size.
            InitCamera(CameraModel.Euler, new gbVector4D(Camera.Position.X, Camera.Position.Y, Camera.Position.Z, 1),
                new gbVector4D(Camera.Orientation.U, Camera.Orientation.V, Camera.Orientation.N, 1), 5, 8000f, Camera.FieldOfView, scaledSize.Width, scaledSize.Height);
            gbCamera4D.BuildEulerCamera(camera, CameraRotationSequence.YXZ);

            // Reads the stored direction components from the orientation field directly, not the
            // angle form that the Orientation getter returns.
            gbVector4D lightDIR = new gbVector4D(Light.orientation.U, Light.orientation.V, Light.orientation.N, 1);
            gbLight.InitLight(lights, 2, LightState.On, LightType.Infinite, new gbPoint4D(0, 0, 0, 1), lightDIR, Color.Black, Color.FromArgb(64, 64, 64), Color.Black, 0, 0, 0, 0, 0, 0);
            // Converts the lights into camera space using the matrix just built. This is why the
            // lights are set up again on every render instead of once.
            RegionHandling.Transform_Lights(lights, camera.mcam, TransformationControlFlags.TransformLocalToTrans);

            // Region meshes never turn toward the camera. The chart meshes do so only when
            // Regions.Chart.AutoRotateTowardsCamera is true.
            rgnHandler.CreateVirtualWorld(regions, camera, lights, scaledSize.Width, scaledSize.Height, false);
            rgnHandler.CreateVirtualWorld(regionsCharts, camera, lights, scaledSize.Width, scaledSize.Height, Regions.Chart.AutoRotateTowardsCamera);
        }

        /// <summary>
        /// For EXE ONLY - Generates Bitmap of chart region and returnes it
        /// </summary>
        /// <returns>Bitmap of chart region</returns>
        public Bitmap GetBitmap(delegateAbortGetBitmap abortCallback, bool doProgressImage)
        {
            try
            {                
                Size scaledSize = new Size(Width, Height);
                ClippingRectangle scaledClipper = new ClippingRectangle(0, this.Width - 1, 0, this.Height - 1);
                Bitmap bmpTemp;

                Boolean terminateProcessing = false;

                // Sent even when the cached picture is reused, so listeners always see a 0
                // followed by a 100.
                OnProgress(new ProgressEventArgs(0, "Working..."));


                // If no flag is set, rendering is skipped entirely and the clone of the previous
                // bmpChart is returned at the end.
                if ((this.DirtyVisualy) || (this.DirtyResized) || (this.DirtyDataStructureChanged)||(dirtyRedimensioned))//if previously generated chart is still actual - it will skip entire process
                {
                    
                    #region resize chart if in higher quality mode than (scalingCoeficient is bigger than 1) so we can actually scale down the bitmap
                    if (scalingCoeficient != 1f)
                    {
                        // For example, 800x600 at coefficient 3 gives 2400x1800 and a clipper
                        // limit of 2399x1799. At Draft quality, 0.5 gives 400x300.
                        scaledSize.Width = (int)(this.Width * scalingCoeficient);
                        scaledSize.Height = (int)(this.Height * scalingCoeficient);

                        scaledClipper.max_clip_x = scaledSize.Width - 1;
                        scaledClipper.max_clip_y = scaledSize.Height - 1;
                    }
                    #endregion

                    // After a resize the internally generated background image is marked
                    // undefined, so the Image getter regenerates it at the new Width and Height. A
                    // caller-supplied image is left alone.
                    if (DirtyResized)
                    {
                        if(Background.backgroundImageUseInternal)
                            Background.backgroundImageUNDEFINED = true;
                    }

                    renderList = new gbRenderlist();
                    zBuffer.Init(scaledSize.Width,scaledSize.Height);


                    // Must run before the objects are inserted below, because it replaces the
                    // regions and regionsCharts arrays with freshly transformed meshes.
                    ReconstructWorld(scaledSize);                    
                    

                    #region Fill bitmap GDI+ background

                    if (Background.Mode == BackgroundModes.Image)
                    {
                        
                        bmpTemp = new Bitmap(scaledSize.Width, scaledSize.Height, PixelFormat.Format24bppRgb);
                        Graphics gfxBmpTemp = Graphics.FromImage(bmpTemp);
                        // The background image is produced at output size, and its full Width by
                        // Height source area is stretched onto the scaled bitmap.
                        gfxBmpTemp.DrawImage(Background.Image, new Rectangle(new Point(0,0),scaledSize), 0, 0, Width, Height, GraphicsUnit.Pixel);                        
                        gfxBmpTemp.Dispose();
                    }
                    else
                    {                                                                       
                        bmpTemp = new Bitmap(scaledSize.Width, scaledSize.Height, PixelFormat.Format24bppRgb);
                        Graphics gfxBmpTemp = Graphics.FromImage(bmpTemp);
                        // In Brush mode the whole scaled bitmap is filled. The Brush getter falls
                        // back to white if none was set.
                        gfxBmpTemp.FillRectangle(Background.Brush, 0, 0, scaledSize.Width, scaledSize.Height);                        
                        gfxBmpTemp.Dispose();
                    }


                    #endregion                    

                    
                    #region load bitmap region into massWorld

                    // Regions are inserted before the region charts. Both arrays must be non-null
                    // here, which ReconstructWorld guarantees.
                    foreach (gbObject4D objReg in regions)
                    {
                        RegionHandling.Insert_Object_To_Renderlist(objReg, renderList);
                    }
                    
                    foreach (gbObject4D objChart in regionsCharts)
                    {
                        RegionHandling.Insert_Object_To_Renderlist(objChart, renderList);
                    }
                    
                    #endregion

                    #region render visible 1 pass                                 
                    // The report interval is about 1/200 of the render list but never below 10.
                    // For example, 5000 items give 25, while 1000 items would give 5 and are
                    // raised to 10.
                    int i = 0;
                    int magicNumber = renderList.Count;
                    int interval = magicNumber / 200;
                    int reportProgressThreshold=0;
                    StringFormat sf;
                    sf = new StringFormat();
                    
                    if (interval < 10)
                        interval = 10;
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    int c_cnt_Flat = 0;
                    int c_cnt_Gouruad = 0;
                    int c_cnt_Texture = 0;
                    foreach (gbRenderlistItem itm in renderList)
                    {                                        
                       i++;
                        //chart rendering progress event                        
                        if (i % interval == 1)
                        {
                            // Percentage of items processed so far. For example, item 2501 of 5000
                            // gives 50.
                            int tmpp = (int)(((float)i / (float)magicNumber)*100);
                            ProgressEventArgs progArgs = new ProgressEventArgs(tmpp, "Working...");
                            // A new font is created for every report, whether or not a preview
                            // image is drawn.
                            Font f = new Font("Tahoma", 20);
                            
                            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);

                            // A preview is built only when requested and when the percentage has
                            // reached the next threshold, which keeps expensive preview bitmaps
                            // rarer than plain progress events.
                            if ((doProgressImage) && (tmpp >= reportProgressThreshold))
                            {
                                string prog;
                                prog = tmpp.ToString() + "% done";                                

                                Bitmap b = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
                                Graphics g = Graphics.FromImage(b);
                                
                                g.InterpolationMode = interpolationMode;
                                // The preview shows the render so far, scaled down to output size,
                                // and the bitmap is later handed to listeners in
                                // progArgs.imgPreview.
                                g.DrawImage(bmpTemp, r, 0, 0, scaledSize.Width, scaledSize.Height, GraphicsUnit.Pixel);
                                // The text is drawn four times in black with the layout rectangle
                                // grown or shrunk by 2 pixels. Because the text is centred, this
                                // shifts it by about one pixel each way and gives a dark outline
                                // around the light-yellow text drawn last.
                                r.Width = this.Width + 2; r.Height = this.Height + 2;
                                g.DrawString(prog, f, Brushes.Black, r, sf);
                                r.Width = this.Width - 2; r.Height = this.Height + 2;
                                g.DrawString(prog, f, Brushes.Black, r, sf);
                                r.Width = this.Width + 2; r.Height = this.Height - 2;
                                g.DrawString(prog, f, Brushes.Black, r, sf);
                                r.Width = this.Width - 2; r.Height = this.Height - 2;
                                g.DrawString(prog, f, Brushes.Black, r, sf);
                                r.Width = this.Width; r.Height = this.Height;
                                g.DrawString(prog, f, Brushes.LightYellow, r, sf);
                                g.Dispose();
                                progArgs.hasImageForPreview = true;
                                progArgs.imgPreview = b;                                                               
                                // The threshold advances by 1 below 5 percent, by 3 below 20 and
                                // by 10 after that. Early progress therefore gets frequent
                                // previews and later progress sparse ones, for example thresholds
                                // 1, 2, 3, 4, 5, then 8, 11 and so on.
                                if(tmpp<5)
                                    reportProgressThreshold+=1;
                                else
                                    if(tmpp<20)
                                        reportProgressThreshold = reportProgressThreshold + 3;
                                    else
                                        reportProgressThreshold = reportProgressThreshold + 10;
                            }
                            OnProgress(progArgs);
                            // The delegate is invoked at every report without a null check, so a
                            // null abortCallback throws here and the catch block produces the
                            // error bitmap.
                            if (abortCallback())
                            {
                                terminateProcessing = true;
                            }
                        }
                        // Stops after the check for the current item, so the remaining items are
                        // never drawn but the partial bitmap continues through downsampling below.
                        if (terminateProcessing == true)
                            break;

                        if (itm.ItemType == RenderListItemType.Polygon)
                        {
                            
                            // Flat-shaded polygons are handled first. Every rasteriser receives
                            // the border visibility flag together with the scaled clipper and the
                            // shared z-buffer.
                            if (itm.poly.ShadeModeIsFlat)
                            {
                                
                                RegionHandling.Draw_FlatShade_TriangleINVZBUFFER(itm.poly, bmpTemp, zBuffer, Regions.Border.Visible, scaledClipper);
                                c_cnt_Flat++;
                            }
                            else
                            {                                
                                // Flat was already handled above, so in practice this branch takes
                                // Gouraud polygons that have no texture. The continue skips the
                                // texture test for them.
                                if ((itm.poly.ShadeModeIsFlat == true || itm.poly.ShadeModeIsGouraud == true) && (!itm.poly.ShadeModeIsTexture))
                                {
                                    RegionHandling.Draw_Gouraud_TriangleINVZBUFFER(itm.poly, bmpTemp, zBuffer, Regions.Border.Visible, scaledClipper);
                                    c_cnt_Gouruad++;
                                    continue;
                                }
                                if (itm.poly.ShadeModeIsTexture)
                                {
                                    // Textured polygons are drawn with perspective-correct mapping
                                    // into the same z-buffer.
                                    RegionHandling.Draw_Textured_Perspective_Triangle_INVZB_16(itm.poly, bmpTemp, zBuffer,  Regions.Border.Visible, scaledClipper);
                                    c_cnt_Texture++;
                                }
                            }


                        }
                        else 
                            if (itm.ItemType == RenderListItemType.Line)
                        {
                            // A line's end points are picked from its transformed vertex list by
                            // the indices AngleA and AngleB.
                            RegionHandling.Draw_Clip_LineINVZ(itm.line.tvlist[itm.line.AngleA], itm.line.tvlist[itm.line.AngleB], itm.line.color, bmpTemp, zBuffer, scaledClipper);
                        }
                    }

                    #endregion

                    #region decimate bmpTemp to bmpChart                    
                    // Only clones of the chart are handed out, so the last one can go.
                    if (bmpChart != null)
                        bmpChart.Dispose();
                    // The output bitmap is always at Width by Height. The scaled render is
                    // resampled into it with the interpolation mode chosen by RenderingQuality.
                    bmpChart = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
                    Graphics g2 = Graphics.FromImage(bmpChart);
                    g2.InterpolationMode = interpolationMode;
                    g2.DrawImage(bmpTemp, new Rectangle(0, 0, this.Width, this.Height), 0, 0, scaledSize.Width, scaledSize.Height, GraphicsUnit.Pixel);
                    g2.Dispose();
                    // The scaled bitmap is only needed for this render, so it is freed once it has
                    // been copied down.
                    bmpTemp.Dispose();
                    #endregion

                    #region draw legend

                    // The legend needs at least one category and one series. With empty data it is
                    // skipped even when Visible is true.
                    if ((Legend.Visible == true) && (data.CategoryCount >= 1) && (data.SeriesCount >= 1))
                    {
                        // The percentages are applied to the output size. For example, position
                        // (70, 5) and size (25, 40) on an 800x600 chart give a 200x240 box at
                        // (560, 30).
                        int positionX = (int)(((float)this.Legend.PositionPercentage.X / 100) * this.Width);
                        int positionY = (int)(((float)this.Legend.PositionPercentage.Y / 100) * this.Height);
                        int width = (int)(((float)this.Legend.SizePercentage.Width / 100) * this.Width);
                        int heigth = (int)(((float)this.Legend.SizePercentage.Height / 100) * this.Height);
                        
                        // The legend is produced as its own bitmap at the box size and copied 1:1,
                        // then outlined with Legend.Pen.
                        Bitmap legend = RegionHandling.CreateChartLegend(this, this.data, new Size(width, heigth));

                        g2 = Graphics.FromImage(bmpChart);
                        g2.DrawImage(legend, new Rectangle(positionX, positionY, width, heigth), 0, 0, width, heigth, GraphicsUnit.Pixel);

                        g2.DrawRectangle(Legend.Pen, new Rectangle(positionX, positionY, width, heigth));

                        g2.Dispose();
                    }

                    #endregion

                    #region draw title
                    if (Title.Visible == true)
                    {
                        // Same percentage mapping as the legend. The box is filled with
                        // Title.Brush, the text is laid out inside it with Title.TextFormat, and
                        // then it is outlined with Title.Pen.
                        int positionX = (int)(((float)this.Title.PositionPercentage.X / 100) * this.Width);
                        int positionY = (int)(((float)this.Title.PositionPercentage.Y / 100) * this.Height);
                        int width = (int)(((float)this.Title.SizePercentage.Width / 100) * this.Width);
                        int heigth = (int)(((float)this.Title.SizePercentage.Height / 100) * this.Height);
                        
                        g2 = Graphics.FromImage(bmpChart);
                        g2.FillRectangle(this.Title.Brush, new Rectangle(positionX, positionY, width, heigth));                        
                        
                        g2.InterpolationMode = interpolationMode;
                        g2.DrawString(this.Title.Text, this.Title.Font, this.Title.TextBrush, new RectangleF(positionX, positionY, width, heigth), this.Title.TextFormat);
                        g2.InterpolationMode = InterpolationMode.Default;
                        g2.DrawRectangle(Title.Pen, new Rectangle(positionX, positionY, width, heigth));
                        g2.Dispose();
                    }
                    #endregion

                    #region add chart border

                    if (Border.Visible == true)
                    {
                        // Half the pen width decides whether a second, inset rectangle is needed.
                        // A width-4 pen gives an offset of 2 and a second frame at (2, 2) of size
                        // Width-4 by Height-4, while pens thinner than 2 draw only the outer
                        // frame.
                        float rectangleHalfOffset=(float)Border.Pen.Width / 2f;
                        g2 = Graphics.FromImage(bmpChart);                        
                        // The outer frame uses Width-1 and Height-1 so that the right and bottom
                        // edges land on the last pixel row and column.
                        g2.DrawRectangle(Border.Pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                        
                        if (rectangleHalfOffset >= 1)
                        {
                            g2.DrawRectangle(Border.Pen, rectangleHalfOffset, rectangleHalfOffset, this.Width - 2 * rectangleHalfOffset, this.Height - 2 * rectangleHalfOffset);
                        }
                        
                        g2.Dispose();
                    }

                    #endregion

                    #region prepare data for next rendering
                    renderList = null;                    
                    #endregion
                }
                // An aborted render leaves every flag set, so the next GetBitmap call renders
                // again instead of returning the partial picture from cache.
                if (terminateProcessing == false)
                {
                    this.DirtyVisualy = false;
                    this.DirtyResized = false;
                    this.DirtyDataStructureChanged = false;
                    this.dirtyRedimensioned = false;
                }
               
                // Reported even after an abort, so a listener cannot tell an abort from a finished
                // render by this event alone.
                this.OnProgress(new ProgressEventArgs(100, "Finished bitmap generation"));
            }
            catch (Exception ex)
            {
                // Collects the message, source, stack and target of the exception, its base
                // exception and its inner exception into one text that is then drawn on the
                // returned bitmap.
                string error;
                error = "Internal error:" + Environment.NewLine +
                       " Message: " + ex.Message + Environment.NewLine +
                       " Source: " + ex.Source + Environment.NewLine +
                       " StackTrace: " + ex.StackTrace + Environment.NewLine +
                       " TargetSite: " + ex.TargetSite + Environment.NewLine;
                if (ex.GetBaseException() != null)
                    error = error + " GetBaseException().Message: " + ex.GetBaseException().Message + Environment.NewLine +
                           " GetBaseException().Source: " + ex.GetBaseException().Source + Environment.NewLine +
                           " GetBaseException().TargetSite: " + ex.GetBaseException().TargetSite + Environment.NewLine;
                if (ex.InnerException != null)
                    error = error + " Inner.Message: " + ex.InnerException.Message + Environment.NewLine +
                           " Inner.Source: " + ex.InnerException.Source + Environment.NewLine +
                           " Inner.TargetSite: " + ex.InnerException.TargetSite + Environment.NewLine +
                           " Inner.StackTrace: " + ex.InnerException.StackTrace + Environment.NewLine;
                    
                this.OnProgress(new ProgressEventArgs(0, "ERROR"));
                // The error picture replaces the cached bitmap at the current output size, so the
                // return below still has something to clone.
                bmpChart = new Bitmap(width, height);
                Graphics gfx;
                gfx = Graphics.FromImage(bmpChart);
                gfx.FillRectangle(Brushes.White, 0, 0,bmpChart.Width, bmpChart.Height);
                gfx.DrawString(error, new Font("Times New Roman", 10), Brushes.Blue, new RectangleF(0, 0, bmpChart.Width, bmpChart.Height));

                gfx.Dispose();
            }

            // Returns a clone. The caller owns and may dispose it, while bmpChart stays cached for
            // the next call that finds no dirty flag.
            return (Bitmap)bmpChart.Clone();
        }

        /// <summary>
        /// For EXE ONLY - returns pixel parameters at given pixel coordinates
        /// </summary>
        /// <param name="x">X pixel location</param>
        /// <param name="y">Y pixel location</param>        
        /// <returns>PixelINFO object</returns>
        public int[] GetPixelInfoINDEX(int x, int y)
        {
            // Output coordinates are mapped to z-buffer coordinates with the current coefficient
            // and rounded up. For example, x = 101 at coefficient 0.5 gives ceil(50.5) = 51, and
            // at coefficient 2 gives 202. This matches the buffer only if GetBitmap has run since
            // the last RenderingQuality change.
            int xTmp = (int)Math.Ceiling((double)(x * scalingCoeficient));
            int yTmp;
            yTmp = (int)Math.Ceiling((double)(y * scalingCoeficient));
            try
            {
                int[] tmp = new int[3];

                // The per-pixel arrays are indexed row first, [y][x].
                tmp[0] = zBuffer.smartChartRegionID[yTmp][xTmp];
                tmp[1] = zBuffer.smartChartCategoryID[yTmp][xTmp];
                tmp[2] = zBuffer.smartChartSeriesID[yTmp][xTmp];

                return tmp;
            }
            catch
            {
                // Any failure, such as coordinates outside the buffer, gives -1 for all three
                // entries.
                return new int[] { -1, -1, -1 };
            }
            
        }
        /// <summary>
        /// Same mapping and fallback as GetPixelInfoINDEX, but only for the region index.
        /// </summary>
        public int GetPixelInfoRegionINDEX(int x, int y)
        {
            int xTmp = (int)Math.Ceiling((double)(x * scalingCoeficient));
            int yTmp = (int)Math.Ceiling((double)(y * scalingCoeficient));
            try
            {
                return zBuffer.smartChartRegionID[yTmp][xTmp];
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Turns a region index from a pixel lookup into the storage region key.
        /// </summary>
        public string FetchRegionKeyAtGivenIndexPosition(int indexPosition)
        {
            return data.FetchRegionKeyAtGivenIndexPosition(indexPosition);
        }
        /// <summary>
        /// Same mapping and fallback as GetPixelInfoINDEX, but only for the category index.
        /// </summary>
        public int GetPixelInfoCategoryINDEX(int x, int y)
        {
            int xTmp =(int)Math.Ceiling((double)(x * scalingCoeficient));
            int yTmp =(int)Math.Ceiling((double)(y * scalingCoeficient));
            try
            {
                return zBuffer.smartChartCategoryID[yTmp][xTmp];
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Turns a category index from a pixel lookup into the category name stored for it.
        /// </summary>
        public string FetchCategoryNameAtGivenIndexPosition(int indexPosition)
        {
            return data.FetchCategoryNameAtGivenIndexPosition(indexPosition);
        }
        /// <summary>
        /// Same mapping and fallback as GetPixelInfoINDEX, but only for the series index.
        /// </summary>
        public int GetPixelInfoSeriesINDEX(int x, int y)
        {
            int xTmp = (int)Math.Ceiling((double)(x * scalingCoeficient));
            int yTmp = (int)Math.Ceiling((double)(y * scalingCoeficient));
            try
            {
                return zBuffer.smartChartSeriesID[yTmp][xTmp];
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Turns a series index from a pixel lookup into the series name stored for it.
        /// </summary>
        public string FetchSeriesNameAtGivenIndexPosition(int indexPosition)
        {
            return data.FetchSeriesNameAtGivenIndexPosition(indexPosition);
        }

        #region Properties
        /// <summary>
        /// Public so that a caller can force a re-render by setting it to true. Controller setters
        /// set it whenever a visual setting changes.
        /// </summary>
        public Boolean DirtyVisualy
        {
            get { return dirtyVisualy; }
            set
            {
                dirtyVisualy = value;
            }
        }
        internal bool DirtyResized
        {
            get { return dirtyResized; }
            set
            {                
                dirtyResized = value;
            }
        }
        internal bool DirtyRedimensioned
        {
            get { return dirtyRedimensioned; }
            set
            {
                dirtyRedimensioned = value;
            }
        }
        /// <summary>
        /// Setting this to true also sets DirtyVisualy. Setting it to false leaves DirtyVisualy as
        /// it is.
        /// </summary>
        internal Boolean DirtyDataStructureChanged
        {
            get { return dirtyDataStructureChanged; }
            set
            {
                if (value == true)
                    DirtyVisualy = true;                
                dirtyDataStructureChanged = value;
            }
        }

        /// <summary>
        /// Widht of generated bitmap in pixels
        /// </summary>
        public int Width
        {
            get { return width; }
            set
            {
                // Accepts 200 to 10000 inclusive and throws otherwise. The resize flag is raised
                // only when the value actually changes, so assigning the same width does not
                // trigger a re-render.
                if ((value >= 200) && (value <= 10000))//do not allow too small scan positions
                {
                    if (width != value)
                    {
                        width = value;
                        width = (int)((float)width);                                                
                        this.DirtyResized = true;
                    }
                }
                else
                    throw new Exception("Width cannot be less then 200 pixels or greater than 10000.");
            }
        }

        /// <summary>
        /// Height of generated bitmap in pixels
        /// </summary>
        public int Height
        {
            get { return height; }
            set
            {
                // Accepts 150 to 10000 inclusive and throws otherwise. As with Width, only a real
                // change marks the chart resized.
                if ((value >= 150) && (value <= 10000))//do not allow too small scan positions
                {
                    if (height != value)
                    {
                        height = value;
                        height = (int)((float)height);                        
                        this.DirtyResized = true;
                    }
                }
                else
                    throw new Exception("Height cannot be less then 150 pixels or greater than 10000.");
            }

        }

        /// <summary>
        /// Type of chart to be generated
        /// </summary>
        public ChartTypes ChartType
        {
            get
            {
                return typeP;
            }

            // A change of type only marks the chart visually dirty. The value is read elsewhere,
            // when regions and charts are built.
            set
            {
                if (typeP != value)
                {
                    typeP = value;
                    this.DirtyVisualy = true;
                }
            }
        }

        /// <summary>
        /// Quality of generated bitmap
        /// </summary>
        public RenderingQualityTypes RenderingQuality
        {
            get
            {
                return renderingQuality;
            }
            set
            {
                // Each quality sets the render scale and the resampling mode together. Draft
                // renders at half size and stretches up with low-quality interpolation, Normal
                // renders 1:1, Premium at 2x and Perfect at 3x, both with bicubic downsampling.
                if (value != renderingQuality)
                {
                    renderingQuality = value;
                    this.DirtyVisualy = true;
                    switch (renderingQuality)
                    {
                        case RenderingQualityTypes.DraftQuality:
                            this.scalingCoeficient = 0.5f;
                            this.interpolationMode = InterpolationMode.Low;
                            break;
                        case RenderingQualityTypes.NormalQuality:
                            this.scalingCoeficient = 1f;
                            this.interpolationMode = InterpolationMode.Default;
                            break;
                        case RenderingQualityTypes.PremiumQuality:
                            this.scalingCoeficient = 2f;
                            this.interpolationMode = InterpolationMode.HighQualityBicubic;
                            break;
                        case RenderingQualityTypes.PerfectQuality:
                            this.scalingCoeficient = 3f;
                            this.interpolationMode = InterpolationMode.HighQualityBicubic;
                            break;
                        // Any unlisted enum value falls back to Premium settings.
                        default:
                            this.scalingCoeficient = 2f;
                            this.interpolationMode = InterpolationMode.HighQualityBicubic;
                            break;
                    }
                }
            }
        }
        #endregion

        #region Events

        public event ProgressEventHandler Progress;

        /// <summary>
        /// Copies nothing and locks nothing; the handler list is checked for null and invoked on
        /// the calling thread.
        /// </summary>
        protected virtual void OnProgress(ProgressEventArgs e)
        {
            if (Progress != null)
                Progress(this, e);
        }
        #endregion
       
        #region Controlers - Public properties of objects
        /// <summary>
        /// Settings that apply to all regions at once. Some setters store a single value here,
        /// while others loop over every RegionProperties and overwrite the per-region value.
        /// </summary>
        public class ChartRegionsControler
        {
            private CommonGeoChart _parentClass;
            private Color regionsBottomColor = Color.Black;
            public ChartRegionsBorderControler Border;
            public ChartRegionsChartControler Chart;

            internal ChartRegionsControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
                this.Border = new ChartRegionsBorderControler(ParentClass);
                this.Chart = new ChartRegionsChartControler(ParentClass);
                
            }
            /// <summary>
            /// Gets array of all RegionIDs
            /// </summary>
            public String[] IDs
            {
                get
                {
                    // Built from the region meshes, which InitChart creates in the constructor, so
                    // this is available before the first render. Each ID is cloned into a new
                    // array.
                    String[] retVal = new String[_parentClass.regions.GetLength(0)];
                    for (int i = 0; i < _parentClass.regions.GetLength(0); i++)
                    {
                        retVal[i] = (String)_parentClass.regions[i].ID.Clone();
                    }
                    return retVal;
                }
            }

            /// <summary>
            /// Height of all regions
            /// </summary>
            public int Height
            {
                // Write-only. Assigns the same height to every region, overwriting any per-region
                // value set through Region[id].
                set
                {
                    for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                    {
                        _parentClass.regionsProperties[i].Height = value;
                    }
                }
            }
            /// <summary>
            /// +/- Y coordinate of all regions
            /// </summary>
            public int BaseAltitude
            {
                // Write-only. Overwrites every region's base altitude with one value.
                set
                {
                    for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                    {
                        _parentClass.regionsProperties[i].BaseAltitude = value;
                    }
                }
            }
            /// <summary>
            /// Top color of all regions
            /// </summary>
            public Color TopColor
            {
                set
                {
                    // Write-only. Overwrites every region's top colour.
                    for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                    {
                        _parentClass.regionsProperties[i].TopColor = value;
                    }

                }
            }
            /// <summary>
            /// Bottom color of all regions
            /// </summary>
            public Color BottomColor
            {
                get { return regionsBottomColor; }
                // Unlike TopColor, the bottom colour is stored here once and passed to
                // Create3Dregions on every render.
                set
                {
                    if (value != regionsBottomColor)
                    {
                        regionsBottomColor = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Side color of all regions
            /// </summary>
            public Color SideColor
            {
                // Write-only. Overwrites every region's side colour.
                set
                {
                    for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                    {
                        _parentClass.regionsProperties[i].SideColor = value;
                    }

                }                
            }
            /// <summary>
            /// Visible property of all regions
            /// </summary>
            public bool Visible
            {
                // Write-only. Overwrites every region's visibility.
                set
                {
                    for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                    {
                        _parentClass.regionsProperties[i].Visible = value;
                    }
                }
            }
            /// <summary>
            /// The border visibility is passed to every triangle rasteriser in GetBitmap, and the
            /// border colour is passed to Create3Dregions.
            /// </summary>
            public class  ChartRegionsBorderControler
            {
                private CommonGeoChart _parentClass;
                private bool regionsBorderVisible = true;
                private Color regionsBorderColor = Color.FromArgb(131, 173, 71);

                internal ChartRegionsBorderControler(CommonGeoChart ParentClass)
                {
                    _parentClass = ParentClass;
                }
                /// <summary>
                /// Visible property of all regions borders
                /// </summary>
                public bool Visible
                {
                    set
                    {                                                
                        if (regionsBorderVisible != value)
                        {
                            regionsBorderVisible = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                    get
                    {                        
                        return regionsBorderVisible;
                    }
                }
                /// <summary>
                /// border color of all regions
                /// </summary>
                public Color Color
                {
                    get { return regionsBorderColor; }
                    set
                    {
                        if (regionsBorderColor != value)
                        {
                            regionsBorderColor = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
            }
            /// <summary>
            /// Settings shared by the small charts placed over each region. VerticalOffset and
            /// GridColor are read directly in ReconstructWorld, and AutoRotateTowardsCamera decides
            /// whether chart meshes turn toward the camera.
            /// </summary>
            public class ChartRegionsChartControler
            {
                private CommonGeoChart _parentClass;
                /// <summary>
                /// The default of 7 is overwritten in the chart constructor by the metadata value,
                /// truncated to an integer.
                /// </summary>
                private float verticalOffset = 7;
                private float gridWidth = 4;
                private Color gridColor = Color.FromArgb(190, 192, 194);
                private float gapWidthPercentage = 5;
                private float gapDepthPercentage = 5;
                private Boolean autoRotateTowardsCamera = true;
                /// <summary>
                /// The chart constructor replaces this default with the metadata value from
                /// GetDefaultHideRegionCharts.
                /// </summary>
                private Boolean initialyHideAllCharts = false;

                public ChartRegionsChartConnectionControler Connection;
                public ChartRegionsChartTitleControler Title;
                public ChartRegionsChartWallControler Wall;

                internal ChartRegionsChartControler(CommonGeoChart ParentClass)
                {
                    _parentClass = ParentClass;
                    this.Connection = new ChartRegionsChartConnectionControler(ParentClass);
                    this.Title = new ChartRegionsChartTitleControler(ParentClass);
                    this.Wall = new ChartRegionsChartWallControler(ParentClass);

                }
                /// <summary>
                /// Distance between base region and bottom of regional chart
                /// </summary>
                public float VerticalOffset
                {
                    get { return verticalOffset; }
                    set
                    {
                        if (value != verticalOffset)
                        {
                            verticalOffset = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// Width of grid line
                /// </summary>
                public float GridWidth
                {
                    get { return gridWidth; }
                    set
                    {
                        if (value != gridWidth)
                        {
                            gridWidth = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// Color of grid line
                /// </summary>
                public Color GridColor
                {
                    get { return gridColor; }
                    set
                    {
                        if (value != gridColor)
                        {
                            gridColor = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// Width of gap between regions
                /// </summary>
                public float GapWidthPercentage
                {
                    get { return gapWidthPercentage; }
                    set
                    {
                        if (value != gapWidthPercentage)
                        {
                            gapWidthPercentage = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// Depth of gap between regions
                /// </summary>
                public float GapDepthPercentage
                {
                    get { return gapDepthPercentage; }
                    set
                    {
                        if (value != gapDepthPercentage)
                        {
                            gapDepthPercentage = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// Allow automatic rotation of region towards camera
                /// </summary>
                public Boolean AutoRotateTowardsCamera
                {
                    get { return autoRotateTowardsCamera; }
                    set
                    {
                        if (value != autoRotateTowardsCamera)
                        {
                            autoRotateTowardsCamera = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }
                /// <summary>
                /// If true all regions are hidden at first, in order to see them you need to click on it using mouse
                /// </summary>

                public Boolean InitialyHideAllCharts
                {
                    get { return initialyHideAllCharts; }
                    set
                    {
                        if (value != initialyHideAllCharts)
                        {
                            initialyHideAllCharts = value;
                            _parentClass.DirtyVisualy = true;
                        }
                    }
                }

                /// <summary>
                /// Write-only broadcasts. Each setter writes the same value into every region's
                /// chart connection settings.
                /// </summary>
                public class ChartRegionsChartConnectionControler
                {
                    private CommonGeoChart _parentClass;
                    internal ChartRegionsChartConnectionControler(CommonGeoChart ParentClass)
                    {
                        _parentClass = ParentClass;
                    }
                    /// <summary>
                    /// If there is space between region and regions chart you can set visibility of this connection
                    /// </summary>

                    public bool Visible
                    {
                        set
                        {
                            for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                            {
                                _parentClass.regionsProperties[i].Chart.Connection.Visible = value;
                            }
                        }
                    }
                    /// <summary>
                    /// If there is space between region and regions chart you can set color of this connection
                    /// </summary>
                    public Color Color
                    {
                        set
                        {
                            for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                            {
                                _parentClass.regionsProperties[i].Chart.Connection.Color = value;
                            }
                        }
                    }
                }
                /// <summary>
                /// Shared settings for the title box drawn on each region chart.
                /// </summary>
                public class ChartRegionsChartTitleControler
                {
                    private CommonGeoChart _parentClass;
                    private bool visible = true;
                    private string text = "#REGION_ORIGINAL_NAME#";
                    private float widthPercentage = 100;
                    private float widthHeightRatio = 5;
                    private Color color = Color.Black;
                    private Color backColor = Color.FromArgb(180, 175, 170);
                    /// <summary>
                    /// Each controller instance creates its own bold 20-point sans-serif font.
                    /// </summary>
                    private Font titleFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 20, FontStyle.Bold, GraphicsUnit.Point);
                    private StringFormat titleTextFormat = new StringFormat(StringFormatFlags.FitBlackBox);


                    internal ChartRegionsChartTitleControler(CommonGeoChart ParentClass)
                    {
                        _parentClass = ParentClass;
                        // The text is aligned top-left and long names are cut with an ellipsis
                        // instead of wrapping outside the box.
                        titleTextFormat.Alignment = StringAlignment.Near;
                        titleTextFormat.LineAlignment = StringAlignment.Near;
                        titleTextFormat.Trimming = StringTrimming.EllipsisCharacter;
                    }

                    /// <summary>
                    /// Title visibility
                    /// </summary>
                    public Boolean Visible
                    {
                        get { return visible; }
                        set
                        {
                            if (visible != value)
                            {
                                visible = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Title text
                    /// </summary>
                    public String Text
                    {
                        get { return text; }
                        set
                        {
                            // Uses culture-sensitive string comparison, so the chart is only
                            // marked dirty when the new text compares unequal.
                            if (text.CompareTo(value) != 0)
                            {
                                text = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Region chart title Width in percetage relative to region width
                    /// </summary>
                    public float WidthPercentage
                    {
                        get { return widthPercentage; }
                        set
                        {
                            if (widthPercentage != value)
                            {
                                widthPercentage = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    ///  Region chart title Width/Height ratio
                    /// </summary>
                    public float WidthHeightRatio
                    {
                        get { return widthHeightRatio; }
                        set
                        {
                            if (widthHeightRatio != value)
                            {
                                widthHeightRatio = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Color of title text - applies to all regions
                    /// </summary>
                    public Color Color
                    {
                        get { return color; }
                        set
                        {
                            // Only red, green and blue are compared. A change that affects only
                            // alpha is neither stored nor marks the chart dirty, for example from
                            // opaque black to semi-transparent black.
                            if ((color.R != value.R) || (color.G != value.G) || (color.B != value.B))
                            {
                                color = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Back color of title - applies to all regions
                    /// </summary>
                    public Color BackColor
                    {
                        get { return backColor; }
                        set
                        {
                            // Same RGB-only comparison as Color, so an alpha-only change is
                            // ignored.
                            if ((backColor.R != value.R) || (backColor.G != value.G) || (backColor.B != value.B))
                            {
                                backColor = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Title font
                    /// </summary>
                    public Font Font
                    {
                        get { return titleFont; }
                        set
                        {
                            if (titleFont != value)
                            {
                                titleFont = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// TextFormat of title
                    /// </summary>
                    public StringFormat TextFormat
                    {
                        get { return titleTextFormat; }
                        set
                        {
                            if (titleTextFormat != value)
                            {
                                titleTextFormat = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }

                }
                /// <summary>
                /// Wall settings for the region charts. The four constants tag which wall an exact
                /// controller refers to when it broadcasts visibility.
                /// </summary>
                public class ChartRegionsChartWallControler
                {
                    private const int BackWall = 1;
                    private const int LeftWall = 2;
                    private const int RightWall = 3;
                    private const int FloorWall = 4;
                    private CommonGeoChart _parentClass;
                    private int width = 4;
                    private int defaultWidth = 4;

                    public ChartRegionsChartWallExactControler Back;
                    public ChartRegionsChartWallExactControler Left;
                    public ChartRegionsChartWallExactControler Right;
                    public ChartRegionsChartWallExactControler Floor;

                    internal ChartRegionsChartWallControler(CommonGeoChart ParentClass)
                    {
                        _parentClass = ParentClass;
                        Back = new ChartRegionsChartWallExactControler(ParentClass, BackWall);
                        Left = new ChartRegionsChartWallExactControler(ParentClass, LeftWall);
                        Right = new ChartRegionsChartWallExactControler(ParentClass, RightWall);
                        Floor = new ChartRegionsChartWallExactControler(ParentClass, FloorWall);

                        // Goes through the Color setter, so the floor starts a darker grey (120,
                        // 120, 120) than the light-grey default of the other three walls.
                        Floor.Color = Color.FromArgb(120, 120, 120);
                    }

                    /// <summary>
                    /// Width of walls
                    /// </summary>
                    public int Width
                    {
                        get { return width; }
                        set
                        {
                            if (width != value)
                            {
                                width = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }
                    /// <summary>
                    /// Default width of all walls
                    /// </summary>
                    public int DefaultWidth
                    {
                        get { return defaultWidth; }
                        set
                        {
                            if (defaultWidth != value)
                            {
                                defaultWidth = value;
                                _parentClass.DirtyVisualy = true;
                            }
                        }
                    }

                    /// <summary>
                    /// Per-wall settings. Grid visibility, colour and value placement are stored
                    /// here once, while Visible is written into the matching wall of every region.
                    /// </summary>
                    public class ChartRegionsChartWallExactControler
                    {
                        private CommonGeoChart _parentClass;
                        private int wallType;
                        private Boolean gridVisible = true;
                        private Color color = Color.LightGray;
                        private Boolean valueVisibleOnLeftOrForwards = true;
                        private Boolean valueVisibleOnRightOrBackwards = false;
                        

                        internal ChartRegionsChartWallExactControler(CommonGeoChart ParentClass, int WallType)
                        {
                            _parentClass = ParentClass;
                            wallType = WallType;
                        }
                        /// <summary>
                        /// Visibility of given wall
                        /// </summary>
                        public Boolean Visible
                        {
                            set
                            {
                                for (int i = 0; i < _parentClass.regionsProperties.GetLength(0); i++)
                                {
                                    // The wall type picks which per-region wall object receives
                                    // the value; the same value goes to all regions.
                                    switch (wallType)
                                    {
                                        case BackWall:
                                            _parentClass.regionsProperties[i].Chart.Wall.Back.Visible = value;
                                            break;
                                        case LeftWall:
                                            _parentClass.regionsProperties[i].Chart.Wall.Left.Visible = value;
                                            break;
                                        case RightWall:
                                            _parentClass.regionsProperties[i].Chart.Wall.Right.Visible = value;
                                            break;
                                        case FloorWall:

                                            _parentClass.regionsProperties[i].Chart.Wall.Floor.Visible = value;
                                            break;
                                        default: throw new Exception("Unknown wall type constant");
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// If true you see values along this wall at appropriate distance left or forwards
                        /// </summary>
                        public Boolean YvalueVisibleOnLeftOrForwards
                        {
                            get { return valueVisibleOnLeftOrForwards; }
                            set
                            {
                                if (valueVisibleOnLeftOrForwards != value)
                                {
                                    valueVisibleOnLeftOrForwards = value;
                                    _parentClass.DirtyVisualy = true;
                                }
                            }
                        }
                        /// <summary>
                        /// If true you see values along this wall at appropriate distance right or backwards
                        /// </summary>
                        public Boolean YvalueVisibleOnRightOrBackwards
                        {
                            get { return valueVisibleOnRightOrBackwards; }
                            set
                            {
                                if (valueVisibleOnRightOrBackwards != value)
                                {
                                    valueVisibleOnRightOrBackwards = value;
                                    _parentClass.DirtyVisualy = true;
                                }
                            }

                        }
                        /// <summary>
                        /// Visibility of grid lines (greed) on given wall
                        /// </summary>
                        public Boolean GridVisible
                        {
                            get { return gridVisible; }
                            set
                            {
                                if (gridVisible != value)
                                {
                                    gridVisible = value;
                                    _parentClass.DirtyVisualy = true;
                                }
                            }
                        }
                        /// <summary>
                        /// Color of wall(s)
                        /// </summary>
                        public Color Color
                        {
                            get { return color; }
                            set
                            {
                                if (color != value)
                                {
                                    color = value;
                                    _parentClass.DirtyVisualy = true;
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Maps a region ID to the index used in regionsProperties through the metadata. The
        /// returned object is the live one, so changes through it apply to that region directly.
        /// </summary>
        public class ChartRegionControler
        {
            private CommonGeoChart _parentClass;
            internal ChartRegionControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Returns reference to given region based on its ID
            /// </summary>
            /// <param name="RegionID">Region ID</param>
            public RegionProperties this[String RegionID]
            {
                get
                {
                    return _parentClass.regionsProperties[_parentClass.ChartMetadata.RegionIDtoArrayINDEX(RegionID)];
                }
            }
        }
        /// <summary>
        /// Holds the background fill. Brush mode fills with a brush, and Image mode stretches a
        /// bitmap, by default one generated internally at the chart's size.
        /// </summary>
        public class ChartBackgroundControler
        {
            private CommonGeoChart _parentClass;
            private BackgroundModes mode;
            private Brush backgroundBrush;
            /// <summary>
            /// backgroundBrushUNDEFINED makes the Brush getter fall back to white. The three image
            /// flags control when the Image getter regenerates its internal image: when undefined,
            /// or when a resize is pending and the internal image is still in use.
            /// </summary>
            internal Boolean backgroundBrushUNDEFINED = true;
            private Bitmap backgroundImage;
            internal Boolean backgroundImageUNDEFINED = true;
            internal Boolean backgroundImageResizeInternal = true;
            internal Boolean backgroundImageUseInternal = true;
            internal ChartBackgroundControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// This property defines either you use Brush or Image for background filling
            /// </summary>
            public BackgroundModes Mode
            {
                get { return mode; }
                set
                {
                    if (mode != value)
                    {
                        mode = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// If you choose to user background Brush - you define it with this property
            /// </summary>
            public Brush Brush
            {
                get
                {
                    // The first read without a prior set installs white and clears the flag, so
                    // later reads return the same brush.
                    if (backgroundBrushUNDEFINED == true)
                    {
                        backgroundBrush = Brushes.White;
                        backgroundBrushUNDEFINED = false;
                    }
                    return backgroundBrush;
                }
                set
                {
                    // Setting a brush also clears the undefined flag, so a later read never
                    // replaces it with white.
                    if (backgroundBrush != value)
                    {
                        backgroundBrushUNDEFINED = false;
                        backgroundBrush = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// If you choose to user background Image - you define it with this property
            /// </summary>
            public Bitmap Image
            {
                get
                {
                    // The image is regenerated when it has never been built, or when a resize is
                    // pending and no custom image has been set. A caller-supplied image is
                    // returned unchanged.
                    if ((backgroundImageUNDEFINED == true) || ((backgroundImageResizeInternal == true)&&(backgroundImageUseInternal==true)))
                    {
                        Bitmap bmpTemp;


                        #region Fill bitmap GDI+ background                                                                       

                        bmpTemp = new Bitmap(_parentClass.Width, _parentClass.Height, PixelFormat.Format24bppRgb);

                        Font f = new Font("Tahoma", 65, FontStyle.Bold | FontStyle.Italic);
                        Brush b = new SolidBrush(Color.FromArgb(140, 141, 142));
                        Brush c = new SolidBrush(Color.FromArgb(230, 231, 232));

                        LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(new Point(0, 0), new Size(_parentClass.Width, _parentClass.Height)), Color.FromArgb(255, 255, 255), Color.FromArgb(180, 181, 182), 90, true);
                        
                        Matrix matrix;
                        int numRows;
                        int numCols;
                        // The tile grid scales with size. Width 800 gives (750 / 100) * 2 = 14
                        // columns and height 600 gives (550 / 75) * 2 = 14 rows. The Width and
                        // Height minimums of 200 and 150 keep both counts at least 2, so the
                        // divisions below never divide by zero.
                        numCols = (int)(_parentClass.Width - 50) / 100 * 2;
                        numRows = (int)(_parentClass.Height - 50) / 75 * 2;
                        int offsetX = (int)(_parentClass.Width / numCols);
                        int offsetY = (int)(_parentClass.Height / numRows);

                       
                        

                        Graphics gfxBmpTemp = Graphics.FromImage(bmpTemp);
                        
                        // A vertical gradient from white to light grey, at 90 degrees, covers the
                        // whole image before the tiles are drawn on top.
                        gfxBmpTemp.FillRectangle(lgb, 0, 0, _parentClass.Width, _parentClass.Height);
                        gfxBmpTemp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                        matrix = new Matrix(0.25f, 0, 0, 0.25f, 0, 0);

                        string tmpString1 = "";
                        string tmpString2 = "";
                        string str = "";

                        for (int i = 0; i < tmpString1.Length; i++)
                        {
                            str += ((char)(tmpString1.Substring(i, 1).ToCharArray()[0] ^ tmpString2.Substring(i, 1).ToCharArray()[0])).ToString();
                        }
                        // Tiles run from -1 to count+1 in both directions, so partially visible
                        // tiles at every edge are drawn too.
                        for (int i = -1; i <= numCols+1; i++)
                        {
                            for (int j = -1; j <= numRows+1; j++)
                            {
                                // Each tile is scaled to a quarter, slightly sheared by 0.1005,
                                // and translated on a 200 by 150 pixel grid with an offset of (10,
                                // 20). The text is drawn twice, first in darker grey shifted by 5
                                // pixels and then in lighter grey, which gives a drop shadow.
                                matrix = new Matrix(0.25f, 0.1005f, 0f, 0.25f, i * 2 * 100 + 10, j * 2 * 75 + 20);

                                gfxBmpTemp.Transform = matrix;
                                gfxBmpTemp.DrawString(str, f, b, 5, 5, StringFormat.GenericTypographic);
                                gfxBmpTemp.DrawString(str, f, c, 0, 0, StringFormat.GenericTypographic);

                                matrix.Dispose();
                            }
                        }
                        


                        // The image is cached in the field, and clearing the two flags below keeps
                        // it until the next resize marks it undefined again.
                        backgroundImage = bmpTemp;

                        gfxBmpTemp.Dispose();
                        matrix.Dispose();
                        f.Dispose();

                        lgb.Dispose();
                        #endregion                    

                        backgroundImageUNDEFINED = false;
                        backgroundImageResizeInternal = false;
                        
                    }
                    return backgroundImage;
                }
                set
                {
                    if (backgroundImage != value)
                    {

                        // A custom image turns off internal generation for good, so later resizes
                        // only stretch this bitmap and never replace it.
                        backgroundImage = value;
                        backgroundImageUNDEFINED = false;
                        backgroundImageResizeInternal = false;
                        this.backgroundImageUseInternal = false;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }
        /// <summary>
        /// The pen is shared with the Pens.Black default until replaced. Its width decides whether
        /// GetBitmap draws a second, inset frame.
        /// </summary>
        public class ChartBorderControler
        {
            private CommonGeoChart _parentClass;
            private Pen borderPen = Pens.Black;
            private Boolean borderVisible = true;
            internal ChartBorderControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Chart border pen
            /// </summary>
            public Pen Pen
            {
                get { return borderPen; }
                set
                {
                    if (borderPen != value)
                    {
                        borderPen = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart border visibility
            /// </summary>
            public Boolean Visible
            {
                get { return borderVisible; }
                set
                {
                    if (borderVisible != value)
                    {
                        borderVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }
        public partial class ChartTitleControler
        {
            private CommonGeoChart _parentClass;
            private Boolean titleVisible;

            /// <summary>
            /// Chart title font brush
            /// </summary>
            private Brush titleTextBrush;
            /// <summary>
            /// Chart title font
            /// </summary>
            private Font titleFont;
            private StringFormat titleTextFormat;
            /// <summary>
            /// Left top corner of title rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            private PointF titlePositionPercentage;
            private PointF defaultTitlePositionPercentage;
            /// <summary>
            /// Width and heigth of title rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            private Size titleSizePercentage;
            private Size defaultTitleSizePercentage;
            private Pen titlePen;
            private Brush titleBrush;

            private string titleText;

            /// <summary>
            /// The position and size percentages stay zero here. The chart constructor fills both
            /// the defaults and the live values from metadata right after building this controller.
            /// </summary>
            internal ChartTitleControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
                titleVisible = true;
                titleText = "";
                titleTextBrush = Brushes.Black;
                titleFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 20, FontStyle.Bold, GraphicsUnit.Point);
                titleTextFormat = new StringFormat();
                titleTextFormat.Alignment = StringAlignment.Center;
                titleTextFormat.LineAlignment = StringAlignment.Center;
                titlePen = Pens.Black;
                titleBrush = Brushes.White;
            }
            /// <summary>
            /// Chart title text 
            /// </summary>
            public string Text
            {
                get { return titleText; }
                set
                {
                    if (titleText != value)
                    {
                        titleText = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Chart title visibility
            /// </summary>
            public Boolean Visible
            {
                get { return titleVisible; }
                set
                {
                    if (titleVisible != value)
                    {
                        titleVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart title font brush
            /// </summary>
            public Brush TextBrush
            {
                get { return titleTextBrush; }
                set
                {
                    if (titleTextBrush != value)
                    {
                        titleTextBrush = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart title font
            /// </summary>
            public Font Font
            {
                get { return titleFont; }
                set
                {
                    if (titleFont != value)
                    {
                        titleFont = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart title text format
            /// </summary>
            public StringFormat TextFormat
            {
                get { return titleTextFormat; }
                set
                {
                    if (titleTextFormat != value)
                    {
                        titleTextFormat = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Left top corner of title rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            public PointF PositionPercentage
            {
                // The percentages are applied to the output width and height in GetBitmap, with 0
                // to 100 covering the full chart.
                get { return titlePositionPercentage; }
                set
                {
                    if (titlePositionPercentage != value)
                    {
                        titlePositionPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Title width and heigth of title rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            public Size SizePercentage
            {
                get { return titleSizePercentage; }
                set
                {
                    if (titleSizePercentage != value)
                    {
                        titleSizePercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default position of title - hilper property when user wishes to restore title in default configuratiion
            /// </summary>
            public PointF DefaultPositionPercentage
            {
                get { return defaultTitlePositionPercentage; }
                set
                {
                    if (defaultTitlePositionPercentage != value)
                    {
                        defaultTitlePositionPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Default size of title - hilper property when user wishes to restore title in default configuratiion
            /// </summary>
            public Size DefaultSizePercentage
            {
                get { return defaultTitleSizePercentage; }
                set
                {
                    if (defaultTitleSizePercentage != value)
                    {
                        defaultTitleSizePercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Pen of title legend
            /// </summary>
            public Pen Pen
            {
                get { return titlePen; }
                set
                {
                    if (titlePen != value)
                    {
                        titlePen = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Brush of title legend
            /// </summary>
            public Brush Brush
            {
                get { return titleBrush; }
                set
                {
                    if (titleBrush != value)
                    {
                        titleBrush = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }
        public partial class ChartLegendControler
        {
            private CommonGeoChart _parentClass;


            private string legendHeaderText;
            private string legendCategoriesText;
            private string legendSeriesText;

            
            /// <summary>
            /// Chart legend visibility
            /// </summary>
            private Boolean legendVisible;
            /// <summary>
            /// Chart legend font brush
            /// </summary>
            private Brush legendTextBrush;
            /// <summary>
            /// Chart legend font
            /// </summary>
            private Font legendHeaderFont;
            private Font legendBodyFont;
            private StringFormat legendHeaderTextFormat;
            private StringFormat legendBodyTextFormat;
            /// <summary>
            /// Left top corner of legend rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            private PointF legendPositionPercentage;
            private PointF defaultLegendPositionPercentage;
            /// <summary>
            /// Width and heigth of legend rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            private Size legendSizePercentage;
            private Size defaultLegendSizePercentage;
            private Pen legendPen;
            private Brush legendBrush;
            private int legendColumnCount;
            private float legendSignAreaWidth;

            /// <summary>
            /// The position and size percentages start at zero and are filled from metadata by the
            /// chart constructor. The sign-area width keeps its default of 0 unless set.
            /// </summary>
            internal ChartLegendControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
                legendVisible = true;
                legendHeaderText = "";
                legendCategoriesText = "";
                legendSeriesText = "";
                legendTextBrush = Brushes.Black;
                legendHeaderFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 12, FontStyle.Bold, GraphicsUnit.Point);
                legendBodyFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 9, FontStyle.Regular, GraphicsUnit.Point);
                legendHeaderTextFormat = new StringFormat();
                legendHeaderTextFormat.Alignment = StringAlignment.Center;
                legendBodyTextFormat = new StringFormat();
                legendBodyTextFormat.Trimming = StringTrimming.EllipsisCharacter;
                legendPen = Pens.Black;
                legendBrush = Brushes.White;
                // One column by default. The value is stored here for the legend drawing, which
                // reads this controller.
                legendColumnCount = 1;
            }

            /// <summary>
            /// Chart header legend text - first word is the name of region which is hovered over by mouse pointer
            /// </summary>
            public string HeaderText
            {
                get { return legendHeaderText; }
                set
                {
                    if (legendHeaderText != value)
                    {
                        legendHeaderText = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Chart categories text - defines text type for entire category text area in legend
            /// </summary>
            public string CategoriesText
            {
                get { return legendCategoriesText; }
                set
                {
                    if (legendCategoriesText != value)
                    {
                        legendCategoriesText = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Chart series text - defines text type for entire series text area in legend            
            /// </summary>
            public string SeriesText
            {
                get { return legendSeriesText; }
                set
                {
                    if (legendSeriesText != value)
                    {
                        legendSeriesText = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Chart legend visibility
            /// </summary>
            public Boolean Visible
            {
                get { return legendVisible; }
                set
                {
                    if (legendVisible != value)
                    {
                        legendVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart legend font brush
            /// </summary>
            public Brush TextBrush
            {
                get { return legendTextBrush; }
                set
                {
                    if (legendTextBrush != value)
                    {
                        legendTextBrush = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart legend font
            /// </summary>
            public Font HeaderFont
            {
                get { return legendHeaderFont; }
                set
                {
                    if (legendHeaderFont != value)
                    {
                        legendHeaderFont = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart legend font
            /// </summary>
            public Font BodyFont
            {
                get { return legendBodyFont; }
                set
                {
                    if (legendBodyFont != value)
                    {
                        legendBodyFont = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart legend header text format
            /// </summary>
            public StringFormat HeaderTextFormat
            {
                get { return legendHeaderTextFormat; }
                set
                {
                    if (legendHeaderTextFormat != value)
                    {
                        legendHeaderTextFormat = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Chart legend body text format
            /// </summary>
            public StringFormat BodyTextFormat
            {
                get { return legendBodyTextFormat; }
                set
                {
                    if (legendBodyTextFormat != value)
                    {
                        legendBodyTextFormat = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Left top corner of legend rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            public PointF PositionPercentage
            {
                // Converted to pixels in GetBitmap as a percentage of the output size. For
                // example, X = 50 on an 800-pixel chart starts the legend at pixel 400.
                get { return legendPositionPercentage; }
                set
                {
                    if (legendPositionPercentage != value)
                    {
                        legendPositionPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default position of legend - hilper property when user wishes to restore legend in default configuratiion
            /// </summary>
            public PointF DefaultPositionPercentage
            {
                get { return defaultLegendPositionPercentage; }
                set
                {
                    if (defaultLegendPositionPercentage != value)
                    {
                        defaultLegendPositionPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Width and heigth of legend rectangle expressed in percentage from 0 to 100 of total chart width and height
            /// </summary>
            public Size SizePercentage
            {
                get { return legendSizePercentage; }
                set
                {
                    if (legendSizePercentage != value)
                    {
                        legendSizePercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default size of legend - hilper property when user wishes to restore legend in default configuratiion
            /// </summary>
            public Size DefaultSizePercentage
            {
                get { return defaultLegendSizePercentage; }
                set
                {
                    if (defaultLegendSizePercentage != value)
                    {
                        defaultLegendSizePercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Pen of chart legend
            /// </summary>
            public Pen Pen
            {
                get { return legendPen; }
                set
                {
                    if (legendPen != value)
                    {
                        legendPen = value;
                        _parentClass.DirtyVisualy = true;
                    }

                }
            }
            /// <summary>
            /// Brush of chart legend
            /// </summary>
            public Brush Brush
            {
                get { return legendBrush; }
                set
                {
                    if (legendBrush != value)
                    {
                        legendBrush = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Desired number of columns in legend for series color indicator
            /// </summary>
            public int ColumnCount
            {
                get { return legendColumnCount; }
                set
                {
                    if (legendColumnCount != value)
                    {
                        legendColumnCount = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// portion of horizontal space for displaying series color indicators
            /// </summary>
            public float SignAreaWidth
            {
                get { return legendSignAreaWidth; }
                set
                {
                    if (legendSignAreaWidth != value)
                    {
                        legendSignAreaWidth = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }
        /// <summary>
        /// Facade over the categories in storage. It adds no state of its own.
        /// </summary>
        public class ChartCategoriesControler
        {
            private CommonGeoChart _parentClass = null;

            internal ChartCategoriesControler(CommonGeoChart ParentClass)
            {
               _parentClass = ParentClass;
            }

            /// <summary>
            /// Gets reference to one category
            /// </summary>
            public Com.MelvoLor.GeoChart.Common.CategoryProperties this[string CategoryID]
            {
                get
                {
                    // Linear search by culture-sensitive comparison. Each hit returns a new
                    // CategoryProperties wrapper around the index i, not a cached object.
                    for (int i = 0; i < _parentClass.data.CategoryCount; i++)
                    {
                        if (_parentClass.data.CategoryIDs[i].CompareTo(CategoryID) == 0)
                        {
                            return new Com.MelvoLor.GeoChart.Common.CategoryProperties(_parentClass, i);
                        }
                    }
                    // An unknown ID throws instead of returning null.
                    throw new Exception("Unknown CategoryID; string");
                }
            }

            /// <summary>
            /// Gets collection of color for categories
            /// </summary>
            /// 
            public Color[] Colors
            {                
                get
                {
                    return _parentClass.data.colorsCategories;
                }
            }
            /// <summary>
            /// Gets count of Categories
            /// </summary>
            public int Count
            {
                get
                {
                    return _parentClass.data.CategoryCount;
                }
            }
            /// <summary>
            /// Forces removal of all data previously added
            /// </summary>
            public void RemoveAll()
            {
                // Marks the structure changed first, then calls PurgeStructure on the shared
                // storage. Series.RemoveAll calls the same purge.
                _parentClass.DirtyDataStructureChanged = true;
                _parentClass.data.PurgeStructure();
            }
        }
        /// <summary>
        /// Facade over the series in storage, with the same lookup rules as the categories
        /// controller.
        /// </summary>
        public class ChartSeriesControler
        {
            private CommonGeoChart _parentClass = null;

            internal ChartSeriesControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }

            /// <summary>
            /// Gets reference to one series
            /// </summary>
            public Com.MelvoLor.GeoChart.Common.SeriumProperties this[string SeriesID]
            {
                get
                {
                    for (int i = 0; i < _parentClass.data.SeriesCount; i++)
                    {
                        if (_parentClass.data.SeriesIDs[i].CompareTo(SeriesID) == 0)
                        {
                            // Each hit returns a new SeriumProperties wrapper around the index i.
                            return new Com.MelvoLor.GeoChart.Common.SeriumProperties(_parentClass, i);
                        }
                    }
                    throw new Exception("Unknown SeriesID; string");
                }
            }
            /// <summary>
            /// Gets collection of color for serium
            /// </summary>
            /// 
            public Color[] Colors
            {
                
                get
                {
                    return _parentClass.data.colorsSeries;
                }
            }
            /// <summary>
            /// Gets all SeriesIDs as collection of strings
            /// </summary>
            /// 
            public String[] SeriesIDs
            {

                get
                {
                    // Returns a cloned array, so callers can change it without touching storage
                    // order.
                    return (String[])_parentClass.data.SeriesIDs.Clone();
                }
            }
            /// <summary>
            /// Gets count of Series
            /// </summary>
            public int Count
            {
                get
                {
                    return _parentClass.data.SeriesCount;
                }
            }
            /// <summary>
            /// Forces removal of all data preveously added
            /// </summary>
            public void RemoveAll()
            {
                // Calls the same purge as Categories.RemoveAll, so both controllers clear through
                // one storage method.
                _parentClass.DirtyDataStructureChanged = true;
                _parentClass.data.PurgeStructure();
            }
        }
        /// <summary>
        /// Live and default camera settings. ReconstructWorld reads Position, Orientation and
        /// FieldOfView on every render, while the defaults, loaded from metadata in the chart
        /// constructor, are only stored.
        /// </summary>
        public class ChartCameraControler
        {
            private CommonGeoChart _parentClass;
            internal Point3D position = new Point3D(0, 500, -500);
            internal Vector3D orientation = new Vector3D(40, 0, 0);
            /// <summary>
            /// Stored as 180 minus the field of view. 180 - 90 = 90 here, and the FieldOfView
            /// getter turns it back into 90.
            /// </summary>
            private float FOV = 180 - 90;


            internal Point3D defaultPosition = new Point3D(0, 500, -500);
            internal Vector3D defaultOrientation = new Vector3D(40, 0, 0);
            private float defaultFOV = 90;

            internal ChartCameraControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Position of camera
            /// </summary>
            public Point3D Position
            {
                get { return position; }
                set
                {
                    if (position != value)
                    {
                        position = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Orientation off camera
            /// </summary>
            public Vector3D Orientation
            {
                get { return orientation; }
                set
                {
                    if (orientation != value)
                    {
                        orientation = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Field of view
            /// </summary>
            public float FieldOfView
            {
                // Undoes the inverted storage. Setting 60 stores 120, and reading then returns 180
                // - 120 = 60.
                get { return 180 - FOV; }
                set
                {
                    // Values are compared after rounding to two decimals, so 59.999 against 60 is
                    // treated as no change. The range 1 to 179 is checked only for values that
                    // differ.
                    if (Math.Round(this.FieldOfView, 2) != Math.Round(value, 2))
                    {
                        if (value > 179 || value < 1)
                            throw (new Exception("Field of view can be in range from 1 to 179 degrees."));
                        // The stored value is rounded to two decimals as well, so setting 45.678
                        // reads back as 45.68.
                        FOV = (float)Math.Round(180 - value, 2);
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default position of camera - hilper property when user wishes to restore camera position in default configuratiion
            /// </summary>
            public Point3D DefaultPosition
            {
                get { return defaultPosition; }
                set
                {
                    if (defaultPosition != value)
                    {
                        defaultPosition = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Default orientation of camera - hilper property when user wishes to restore camera position in default configuratiion
            /// </summary>
            public Vector3D DefaultOrientation
            {
                get { return defaultOrientation; }
                set
                {
                    if (defaultOrientation != value)
                    {
                        defaultOrientation = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default field of viev of camera - hilper property when user wishes to restore camera position in default configuratiion
            /// </summary>
            public float DefaultFieldOfView
            {
                get { return defaultFOV; }
                set
                {
                    if (defaultFOV != value)
                    {
                        // The default is checked against 0.8 to 179 and stored as given, not
                        // inverted, unlike the live field of view.
                        if (value > 179 || value < 0.8f)
                            throw (new Exception("Field of view can be in range from 1 to 179 degrees."));
                        defaultFOV = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }
        /// <summary>
        /// The light direction is held as a vector, but the public property exchanges a single
        /// heading angle. The getter derives the angle from the vector, and the setter builds a
        /// vector from the angle.
        /// </summary>
        public class ChartLightControler
        {
            CommonGeoChart _parentClass = null;
            /// <summary>
            /// The initial vector (-45, 0, -45) reads back through the getter as a heading of
            /// atan(-45 / -45) = 45 degrees.
            /// </summary>
            internal Vector3D orientation = new Vector3D(-45, 000, -45);
            internal Vector3D defaultOrientation = new Vector3D(-45, 000, -45);

            internal ChartLightControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Orientation of light - beam
            /// </summary>
            public Vector3D Orientation
            {
                get {

                    float x, y, z;
                    // Zero components are replaced with 0.001 so that the division below never
                    // divides by zero. A vector with N = 0 and U = 10 gives atan(10000), about 90
                    // degrees.
                    float uTemp = orientation.U == 0 ? 0.001f : orientation.U;
                    float vTemp = orientation.V == 0 ? 0.001f : orientation.V;
                    float nTemp = orientation.N == 0 ? 0.001f : orientation.N;

                    x = 0;
                    // Only U and N matter. The result is returned in the Y slot of the vector, and
                    // X and Z are always 0.
                    y = (float)(Math.Atan(uTemp / nTemp) * 180 / Math.PI);
                    z = 0;
                    return new Vector3D(x,y,z);
                    
                }
                set
                {
                    float x, y, z;
                    float newU = 0, newV = 0, newN = 0, newW = 0;
                    try
                    {
                        // Only value.V, the heading in degrees, is used. value.U and value.N are
                        // read but do not affect the new vector.
                        x = value.U;
                        y = value.V;
                        z = value.N;


                        // Headings are compared in tenths of a degree. 90 and 270 would make the
                        // tangent below blow up, so they get an explicit vector with no N
                        // component.
                        switch ((int)Math.Round(y * 10))
                        {
                            case (int)(90f * 10):
                            case (int)(270f * 10):
                                newW = 0f;
                                if (y > 0)
                                    newU = -45f;
                                else
                                    newU = +45;
                                newV = 0f;
                                break;
                            default:
                                // For headings within plus or minus 90 degrees, N is -45,
                                // otherwise it is +45, and U follows from the tangent. For
                                // example, 45 degrees gives N = -45 and U = -45 * tan(45°) = -45,
                                // which the getter reads back as 45.
                                newW =Math.Abs(y) <= 90f ? -45f : 45f;
                                newU = newW * (float)Math.Tan((y / 180) * Math.PI);
                                break;
                        }
                        // Clamps U and N to plus or minus 999999 in case the tangent grows huge
                        // near 90 degrees without hitting the exact case above.
                        newU = newU > 999999f ? 999999f : newU;
                        newU = newU < -999999f ? -999999f : newU;
                        newW = newW > 999999f ? 999999f : newW;
                        newW = newW < -999999f ? -999999f : newW;
                        // V equals the length of the U-N part, so the vector always tilts 45
                        // degrees out of the U-N plane. For U = N = -45 this gives V ≈ 63.64.
                        newV = (float)(Math.Sqrt(newU * newU + newW * newW));
                    }
                    catch (Exception)
                    {
                        newU = -45f;
                        newV = 45f;
                        newW = -45f;

                    }

                    // All three components are compared, and the chart is marked dirty only when
                    // the resulting vector really changes.
                    if ((orientation.U != newU) || (orientation.V != newV) || (orientation.N != newW))
                    {
                        orientation = new Vector3D(newU, newV, newW);
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }

        /// <summary>
        /// X-axis settings for the region charts. The chart constructor overwrites both width
        /// percentages from metadata.
        /// </summary>
        public class ChartAxisXControler
        {
            CommonGeoChart _parentClass;
            private Boolean visible = true;
            private string title = "X axis";
            /// <summary>
            /// Overwritten in the chart constructor, along with the default width, by the metadata
            /// relative chart width.
            /// </summary>
            private float widthPercentage = 5f;
            private float defaultWidthPercentage = 5f;
            private bool gridIsVisible = true;

            internal ChartAxisXControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Visibility of axis X
            /// </summary>

            public bool Visible
            {
                get { return visible; }
                set {
                    if (visible != value)
                    {
                        visible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Title of axis X
            /// </summary>
            public string Title
            {
                get { return title; }
                set {
                    if (title.CompareTo(value) != 0)
                    {
                        title = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Width of whole chart area in percentage relative to total region width
            /// </summary>
            public float WidthPercentage
            {
                get { return widthPercentage; }
                set {
                    if (widthPercentage != value)
                    {
                        widthPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default width of all regional charts - helper property if you wish to return chart width to default value
            /// </summary>
            public float DefaultWidthPercentage
            {
                get { return defaultWidthPercentage; }
                set {
                    if (defaultWidthPercentage != value)
                    {
                        defaultWidthPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Visibility of grid lines (greed) for axis X. For grid lines color look AxisY class
            /// </summary>
            public Boolean GridIsVisible
            {
                get { return gridIsVisible; }
                set {
                    if (gridIsVisible != value)
                    {
                        gridIsVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
        }

        /// <summary>
        /// Y-axis settings for the region charts: title, grid range and step, value labels and
        /// scaling. The chart constructor sets UnitScale from metadata.
        /// </summary>
        public class ChartAxisYControler
        {
            CommonGeoChart _parentClass;
            private bool titleVisible = false;
            private string titleText = "";
            private Font titleFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 18, FontStyle.Bold, GraphicsUnit.Point);

            /// <summary>
            /// If true any graph should represent series values scaled to Y axis maximum value and displayed with axis Y title text, if false this is not performed
            /// </summary>
            private bool titleIsValueSufix = true;
            /// <summary>
            /// The grid runs from gridMin to gridMax in steps of gridStep. No setter here checks
            /// that min is below max or that the step is positive.
            /// </summary>
            private float gridMin = 0f;
            private float gridMax = 100f;
            private float gridStep = 10f;
            private bool gridIsVisible = true;

            private float scale = 1f;
            private Boolean valuesVisible = true;
            private Color valueTextColor = Color.Black;
            private Font valueTextFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 11.5f, FontStyle.Regular, GraphicsUnit.Point);
            private StringFormat valueTextFormat = new StringFormat(StringFormatFlags.FitBlackBox);
            /// <summary>
            /// The default of 15 is replaced in the chart constructor by the metadata Y-axis unit
            /// scale.
            /// </summary>
            private float unitScale = 15f;


            internal ChartAxisYControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
                valueTextFormat.Alignment = StringAlignment.Center;
                valueTextFormat.LineAlignment = StringAlignment.Near;
                valueTextFormat.Trimming = StringTrimming.EllipsisCharacter;
                
            }
            /// <summary>
            /// Visibility of axis Y title
            /// </summary>

            public bool TitleVisible
            {
                get { return titleVisible; }
                set
                {
                    if (titleVisible != value)
                    {
                        titleVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Title of axis Y - should indicate what is measurement unit used in defining values in graphs
            /// </summary>
            public string TitleText
            {
                get { return titleText; }
                set
                {
                    if (titleText.CompareTo(value) != 0)
                    {
                        titleText = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Title font
            /// </summary>
            public Font TitleFont
            {
                get { return titleFont; }
                set
                {
                    if (titleFont != value)
                    {
                        titleFont = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// If true any graph should represent series values scaled to Y axis maximum value and displayed with axis Y title text, if false this is not performed
            /// </summary>
            public Boolean TitleIsValueSufix
            {
                get { return titleIsValueSufix; }
                set
                {
                    if (titleIsValueSufix != value)
                    {
                        titleIsValueSufix = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Minimum value (position) of Y grid lines 
            /// </summary>
            public float GridMinimumValue
            {
                get { return gridMin; }
                set
                {
                    if (gridMin != value)
                    {
                        gridMin = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Maximum value (position) of Y grid lines 
            /// </summary>
            public float GridMaximumValue
            {
                get { return gridMax; }
                set
                {
                    if (gridMax != value)
                    {
                        gridMax = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Step value between grid lines from minimum to maximum Y axis values  
            /// </summary>
            public float GridStep
            {
                get { return gridStep; }
                set
                {
                    if (gridStep != value)
                    {
                        gridStep = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Visibility of grid lines (greed) for axis Y.
            /// </summary>
            public Boolean GridIsVisible
            {
                get { return gridIsVisible; }
                set
                {
                    if (gridIsVisible != value)
                    {
                        gridIsVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// This is overall scale used when if Y axis values represents number of pixels high by default is 1, but maximum value y axis can get depends on this scale 
            /// </summary>
            public float Scale
            {
                get { return scale; }
                set
                {
                    if (scale != value)
                    {
                        scale = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Visibility of values representation on Y axis
            /// </summary>
            public Boolean ValuesVisible
            {
                get { return valuesVisible; }
                set
                {
                    if (valuesVisible != value)
                    {
                        valuesVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Text color of series values on Y axis
            /// </summary>
            public Color ValueTextColor
            {
                get { return valueTextColor; }
                set
                {
                    // Only red, green and blue are compared, so an alpha-only change is neither
                    // stored nor marks the chart dirty.
                    if ((valueTextColor.R != value.R) || (valueTextColor.G != value.G) || (valueTextColor.B != value.B))
                    {
                        valueTextColor = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Font of text of series values on Y axis
            /// </summary>
            public Font ValueTextFont
            {
                get { return valueTextFont; }
                set
                {
                    if (valueTextFont != value)
                    {
                        valueTextFont = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Internal only: centred horizontally, top-aligned, and trimmed with an ellipsis, as
            /// set in the constructor.
            /// </summary>
            internal StringFormat ValueTextFormat
            {
                get { return valueTextFormat; }
                set
                {
                    if (valueTextFormat != value)
                    {
                        valueTextFormat = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            public float UnitScale
            {
                get { return unitScale; }
                set
                {
                    if (unitScale != value)
                    {
                        unitScale = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Returns maximum value in entire data set which you can use for determining minimum value of Y graxix Maximum property          
            /// </summary>
            /// <returns></returns>
            public float MaxValue()
            {
                // Delegates to storage over the whole data set. The result can guide
                // GridMaximumValue, but nothing here applies it automatically.
                return _parentClass.data.MaximumValue();
            }
            /// <summary>
            /// Returns minimum value in entire data set which you can use for determining mmaximum value of Y graxix Maximum property  
            /// </summary>
            /// <returns></returns>
            public float MinValue()
            {
                // Delegates to storage over the whole data set. The result can guide
                // GridMinimumValue, but nothing here applies it automatically.
                return _parentClass.data.MinimumValue();
            }
        }
        /// <summary>
        /// Z-axis settings for the region charts. The chart constructor overwrites both depth
        /// percentages from metadata.
        /// </summary>
        public class ChartAxisZControler
        {
            CommonGeoChart _parentClass;
            private Boolean visible = true;
            private string title = "Z axis";
            /// <summary>
            /// Overwritten in the chart constructor, along with the default depth, by the metadata
            /// relative chart depth.
            /// </summary>
            private float depthPercentage = 7;
            private float defaultDepthPercentage = 7;
            private bool gridIsVisible = true;

            internal ChartAxisZControler(CommonGeoChart ParentClass)
            {
                _parentClass = ParentClass;
            }
            /// <summary>
            /// Visibility of axis Z
            /// </summary>

            public bool Visible
            {
                get { return visible; }
                set
                {
                    if (visible != value)
                    {
                        visible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }

            /// <summary>
            /// Title of axis Z
            /// </summary>
            public string Title
            {
                get { return title; }
                set
                {
                    if (title.CompareTo(value) != 0)
                    {
                        title = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Depth of whole chart area in percentage relative to total region depth
            /// </summary>
            public float DepthPercentage
            {
                get { return depthPercentage; }
                set
                {
                    if (depthPercentage != value)
                    {
                        depthPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Default depth of regional chart - helper property if you wish to return chart depth to default value
            /// </summary>
            public float DefaultDepthPercentage
            {
                get { 
                    return defaultDepthPercentage; 
                }
                set
                {
                    if (defaultDepthPercentage != value)
                    {
                        defaultDepthPercentage = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }
            /// <summary>
            /// Visibility of grid lines (greed) for axis Z. For grid lines color look AxisY class
            /// </summary>
            public Boolean GridIsVisible
            {
                get { return gridIsVisible; }
                set
                {
                    if (gridIsVisible != value)
                    {
                        gridIsVisible = value;
                        _parentClass.DirtyVisualy = true;
                    }
                }
            }            
        }
        #endregion
    }
}
