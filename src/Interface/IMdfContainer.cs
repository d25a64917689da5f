using System;
using System.Collections.Generic;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The flexible mesh of the model: its definition, the mesh last generated from it and the
    /// projection its file is written with.
    /// </summary>
    public interface IMdfContainer
    {
        IMeshDefinition MeshDefinition { get; }

        /// <summary>Null until a mesh is generated.</summary>
        IMeshTopoData MeshTopoData { get; set; }

        string MapProj { get; }
    }

    /// <summary>
    /// What a mesh is made from: the outline of the area, the triangulation parameters and the
    /// local polygons. Every change inside is told with the changed part (the polygon list, the
    /// parameters or the outline) as sender.
    /// </summary>
    public interface IMeshDefinition
    {
        event EventHandler<FloodingDataChangedEventArgs> MeshDefinitionChanged;

        ITriangulationParams TriangulationParems { get; }

        /// <summary>The outline of the area to mesh, in order.</summary>
        ISimpleList<ILocation2D> ArcPoints { get; }

        IPolygonIdentifierList PolygonIdentifiers { get; }
    }

    public interface ITriangulationParams
    {
        double MaximumElemArea { get; set; }

        /// <summary>Degrees.</summary>
        double MinimumAngle { get; set; }

        int MaxNumNodes { get; set; }
    }

    public interface IPolygonIdentifierList : ISimpleList<IPolygonIdentifier>
    {
        IEnumerable<IPolygonIdentifier> Values { get; }

        void RemoveIdentifier(string id);

        void ClearAll();
    }

    /// <summary>
    /// A polygon inside the mesh area: with UseLocalSetting, MeshType 0 meshes it down to
    /// LocalMaximumArea and MeshType 1 leaves it out of the mesh.
    /// </summary>
    public interface IPolygonIdentifier : IHasId, IHasName
    {
        bool UseLocalSetting { get; set; }

        int MeshType { get; set; }

        double LocalMaximumArea { get; set; }

        ISimpleList<ILocation2D> Points { get; }
    }

    /// <summary>A triangular mesh.</summary>
    public interface IMeshTopoData
    {
        bool IsEmpty { get; }

        /// <summary>The closed boundary rings of the mesh, each in order, without repeating its first node.</summary>
        List<List<IMeshNode>> MeshDomainPeripheryNodes { get; }

        /// <summary>Moves each node inside the mesh to the mean of its neighbours, iterations times.</summary>
        void Smooth(int iterations);

        /// <summary>Writes the mesh file, creating its folder.</summary>
        void ExportToMesh(string filePath, string mapProj, int storageMode);
    }

    public interface IMeshNode
    {
        double X { get; }

        double Y { get; }

        /// <summary>The boundary code: 0 inside, 1 on the boundary, or the code of a boundary.</summary>
        int Attribute { get; set; }
    }

    /// <summary>
    /// Makes meshes. GenerateMesh runs off the UI thread; the counts can be read meanwhile from any
    /// thread and, when it ends, are those of the mesh it made.
    /// </summary>
    public interface IMeshGenerator
    {
        /// <summary>The mesh, or null when the definition can't make one.</summary>
        IMeshTopoData GenerateMesh(IMeshDefinition def);

        int GetNumberOfPointsDynamic();

        int GetNumberOfElementsDynamic();
    }
}
