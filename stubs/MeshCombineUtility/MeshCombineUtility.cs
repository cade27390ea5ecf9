// MeshCombineUtility replacement: the mesh combiner of the engine's standard assets, written from
// CombineChildren's calls. It joins the meshes' points, normals, uvs and one submesh's triangles
// each, moved by their matrices (normals by the inverse transpose), into one mesh; strips are not
// made, so generateStrips changes nothing.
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
            float[] c = InverseTranspose(combine.transform);
            foreach (Vector3 n in combine.mesh.normals) normals.Add(Normalized(new Vector3(c[0] * n.x + c[1] * n.y + c[2] * n.z, c[3] * n.x + c[4] * n.y + c[5] * n.z, c[6] * n.x + c[7] * n.y + c[8] * n.z)));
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

    /// <summary>
    /// The inverse transpose of the matrix's 3x3 part, row by row, which keeps normals upright on
    /// their surface under a non-uniform scale: the cofactors over the determinant.
    /// </summary>
    static float[] InverseTranspose(Matrix4x4 m)
    {
        float[] c = new float[9];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                c[i * 3 + j] = m[(i + 1) % 3, (j + 1) % 3] * m[(i + 2) % 3, (j + 2) % 3] - m[(i + 1) % 3, (j + 2) % 3] * m[(i + 2) % 3, (j + 1) % 3];
        float det = m[0, 0] * c[0] + m[0, 1] * c[1] + m[0, 2] * c[2];
        for (int k = 0; k < 9; k++) c[k] /= det;
        return c;
    }

    static Vector3 Normalized(Vector3 v)
    {
        float length = (float)System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        return length > 0f ? v / length : v;
    }
}
