using System;
using System.Collections.Generic;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.DataModel
{
    /// <summary>
    /// The flexible mesh of the model: its definition, the mesh last generated from it and the
    /// projection its file is written with.
    /// </summary>
    public class MdfContainer : IMdfContainer
    {
        public MdfContainer()
        {
            MeshDefinition = new MeshDefinition();
            MapProj = "LOCAL";
        }

        public IMeshDefinition MeshDefinition { get; private set; }

        public IMeshTopoData MeshTopoData { get; set; }

        public string MapProj { get; private set; }
    }

    /// <summary>
    /// What a mesh is made from. A change of the parameters, the polygon list or the outline is
    /// passed on with that part as sender.
    /// </summary>
    public class MeshDefinition : IMeshDefinition
    {
        public MeshDefinition()
        {
            var parameters = new TriangulationParams();
            TriangulationParems = parameters;
            ArcPoints = Location2D.NewList();
            PolygonIdentifiers = new PolygonIdentifierList();
            parameters.Changed += PassOn;
            ArcPoints.ListDataChanged += PassOn;
            PolygonIdentifiers.ListDataChanged += PassOn;
        }

        public event EventHandler<FloodingDataChangedEventArgs> MeshDefinitionChanged;

        public ITriangulationParams TriangulationParems { get; private set; }

        public ISimpleList<ILocation2D> ArcPoints { get; private set; }

        public IPolygonIdentifierList PolygonIdentifiers { get; private set; }

        private void PassOn(object sender, FloodingDataChangedEventArgs e)
        {
            if (MeshDefinitionChanged != null)
                MeshDefinitionChanged(sender, e);
        }
    }

    public class TriangulationParams : ModelItem, ITriangulationParams
    {
        private double _maximumElemArea = 100;
        private double _minimumAngle = 30;
        private int _maxNumNodes = 100000;

        public TriangulationParams() : base(Guid.NewGuid().ToString(), null)
        {
        }

        public double MaximumElemArea
        {
            get { return _maximumElemArea; }
            set { Set(ref _maximumElemArea, value, "MaximumElemArea"); }
        }

        public double MinimumAngle
        {
            get { return _minimumAngle; }
            set { Set(ref _minimumAngle, value, "MinimumAngle"); }
        }

        public int MaxNumNodes
        {
            get { return _maxNumNodes; }
            set { Set(ref _maxNumNodes, value, "MaxNumNodes"); }
        }
    }

    /// <summary>
    /// The local polygons, named "Polygon 1", "Polygon 2", ...: ItemAdded, ItemRemoved, Reset
    /// (after ClearAll) and ItemChanged (details named after the property) are told.
    /// </summary>
    public class PolygonIdentifierList : SimpleList<IPolygonIdentifier>, IPolygonIdentifierList
    {
        public PolygonIdentifierList() : base("Polygon ", (id, name) => new PolygonIdentifier(id, name))
        {
        }

        public IEnumerable<IPolygonIdentifier> Values
        {
            get { return this; }
        }

        public void RemoveIdentifier(string id)
        {
            Remove(id);
        }

        public void ClearAll()
        {
            Clear();
        }
    }

    public class PolygonIdentifier : ModelItem, IPolygonIdentifier
    {
        private bool _useLocalSetting;
        private int _meshType;
        private double _localMaximumArea;

        public PolygonIdentifier(string id, string name) : base(id, name)
        {
            Points = Location2D.NewList();
        }

        public bool UseLocalSetting
        {
            get { return _useLocalSetting; }
            set { Set(ref _useLocalSetting, value, "UseLocalSetting"); }
        }

        /// <summary>0 meshes the polygon down to LocalMaximumArea, 1 leaves it out of the mesh.</summary>
        public int MeshType
        {
            get { return _meshType; }
            set { Set(ref _meshType, value, "MeshType"); }
        }

        public double LocalMaximumArea
        {
            get { return _localMaximumArea; }
            set { Set(ref _localMaximumArea, value, "LocalMaximumArea"); }
        }

        public ISimpleList<ILocation2D> Points { get; private set; }
    }
}
