/*
 * Checks two scene tools: saving a hierarchy's local transforms to a static clipboard and
 * recovering them on a matching object, and combining child meshes on their parent. Of flattens
 * local position, rotation and scale into one string, so two transforms compare equal only when
 * all ten numbers match.
 */
using UnityEngine;
using Xunit;

/// <summary>Copying and pasting a hierarchy's transforms, and combining child meshes.</summary>
public class TransformCopyAndMeshCombineTests : SceneTest
{
    static string Of(Transform t)
    {
        Vector3 p = t.localPosition, s = t.localScale;
        Quaternion r = t.localRotation;
        return string.Join(",", p.x, p.y, p.z, r.x, r.y, r.z, r.w, s.x, s.y, s.z);
    }

    [Fact]
    public void SaveRecordsTheHierarchyAndRecoverPutsItOnAnObjectOfTheSameShapeLeavingClonesOut()
    {
        // Save on Pose and Recover on PoseCopy are set in the same frame. The clipboard ends with
        // four entries named after Pose, the root plus arm, arm/hand and leg.
        Run("set Pose RunTimeSaveLoad.Save true", "set PoseCopy RunTimeSaveLoad.Recover true", "frames 1");
        Assert.Equal(4, RunTimeSaveLoad.s_clipboarddata.Count);
        Assert.Equal("Pose", RunTimeSaveLoad.s_curclipboardName);
        // arm and leg differ, so the per-path equality below cannot pass just because every
        // transform was set to one value.
        Assert.NotEqual(Of(Scene.Find("PoseCopy/arm").transform), Of(Scene.Find("PoseCopy/leg").transform));
        foreach (string path in new[] { "arm", "arm/hand", "leg" })
            Assert.Equal(Of(Scene.Find("Pose/" + path).transform), Of(Scene.Find("PoseCopy/" + path).transform));
        // The spawned clone has no counterpart under Pose and keeps x at 0.
        Assert.Equal(0f, Scene.Find("PoseCopy/spark(Clone)").transform.localPosition.x);
    }

    static Mesh MeshOf(string path) { return Scene.Find(path).GetComponent<MeshFilter>().sharedMesh; }

    [Fact]
    public void OneMaterialCombinesOnTheObjectInItsOwnSpaceAndHidesTheParts()
    {
        // Rock is moved to x 5 before combining. Vertex 4 then reads x 2 rather than 7, which
        // shows the mesh is built in Rock's own space.
        Scene.Find("Rock").transform.localPosition = new Vector3(5f, 0f, 0f);
        Run("frames 1");
        Mesh mesh = MeshOf("Rock");
        Assert.Equal(8, mesh.vertices.Length);
        Assert.Equal(2f, mesh.vertices[4].x);
        // The second part's four vertices follow the first's, so its triangle indices are offset
        // by 4.
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, mesh.triangles);
        Assert.True(Scene.Find("Rock").renderer.enabled);
        Assert.False(Scene.Find("Rock/stone0").renderer.enabled);
    }

    [Fact]
    public void SeveralMaterialsMakeACombinedMeshEachWithTheirOwnSubmeshes()
    {
        Run("frames 1");
        Transform house = Scene.Find("House").transform;
        Mesh roof = null, wall = null;
        foreach (Transform child in house)
            if (child.name == "Combined mesh")
            {
                if (child.gameObject.renderer.material.name == "roof") roof = child.GetComponent<MeshFilter>().sharedMesh;
                else wall = child.GetComponent<MeshFilter>().sharedMesh;
            }
        // Roof uses vertices 4 to 7 and wall uses 0 to 3 and 8 to 11. The offsets follow the order
        // of all parts rather than restarting at 0 for each material's mesh.
        Assert.Equal(new[] { 4, 5, 6, 4, 6, 7 }, roof.triangles);
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 8, 9, 10, 8, 10, 11 }, wall.triangles);
        Assert.Equal(3f, wall.vertices[8].z);
        Assert.False(Scene.Find("House/walls").renderer.enabled);
    }

    [Fact]
    public void NormalsStayUprightUnderANonUniformScale()
    {
        GameObject pebble = new GameObject("Pebble");
        pebble.AddComponent<CombineChildren>();
        GameObject part = new GameObject("part");
        part.transform.parent = pebble.transform;
        // With scale (2,1,1) and a 90° turn about z, the normal (1,1,0) is divided by the scale to
        // (0.5,1,0) and then rotated to (-1,0.5,0). Normalised, that is (-2,1,0)/√5, which the
        // assertions check to four places.
        part.transform.localScale = new Vector3(2f, 1f, 1f);
        part.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
        Mesh mesh = new Mesh();
        mesh.vertices = new[] { new Vector3(1f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(1f, 0f, 1f) };
        mesh.normals = new[] { new Vector3(1f, 1f, 0f), new Vector3(1f, 1f, 0f), new Vector3(1f, 1f, 0f) };
        mesh.triangles = new[] { 0, 1, 2 };
        part.AddComponent<MeshFilter>().sharedMesh = mesh;
        part.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material { name = "pebble" } };
        Run("frames 1");
        Vector3 normal = pebble.GetComponent<MeshFilter>().sharedMesh.normals[0];
        Assert.Equal(-2f / (float)System.Math.Sqrt(5), normal.x, 4);
        Assert.Equal(1f / (float)System.Math.Sqrt(5), normal.y, 4);
    }
}
