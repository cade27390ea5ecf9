// MeshCombineUtility replacement: the mesh combiner of the engine's standard assets, written from
// CombineChildren's calls. It joins the meshes' points, normals, uvs and one submesh's triangles
// each, moved by their matrices, into one mesh; strips are not made, so generateStrips changes
// nothing.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility
{
    /// <summary>A struct: each copy keeps its own submesh index.</summary>
    public struct MeshInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
    {
        List<Vector3> vertices = new List<Vector3>();
        List<Vector3> normals = new List<Vector3>();
        List<Vector2> uv = new List<Vector2>();
        List<int> triangles = new List<int>();
        foreach (MeshInstance combine in combines)
        {
            if (combine.mesh == null) continue;
            int offset = vertices.Count;
            foreach (Vector3 v in combine.mesh.vertices) vertices.Add(combine.transform.MultiplyPoint(v));
            foreach (Vector3 n in combine.mesh.normals) normals.Add(Normalized(combine.transform.MultiplyVector(n)));
            uv.AddRange(combine.mesh.uv);
            foreach (int index in combine.mesh.GetTriangles(combine.subMeshIndex)) triangles.Add(index + offset);
        }
        Mesh mesh = new Mesh();
        mesh.name = "Combined Mesh";
        mesh.vertices = vertices.ToArray();
        mesh.normals = normals.ToArray();
        mesh.uv = uv.ToArray();
        mesh.triangles = triangles.ToArray();
        return mesh;
    }

    static Vector3 Normalized(Vector3 v)
    {
        float length = (float)System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        return length > 0f ? v / length : v;
    }
}
