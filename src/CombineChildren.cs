using UnityEngine;
using System.Collections;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour
{
	/// <summary>
	/// This option has a far longer preprocessing time at startup but leads to better runtime performance.		<br/>
	/// When generating strips, the vertex cache gets used much more effectively, vertex shaders gets evaluated 	<br/>
	/// fewer times and the CPU load gets reduced. 																<br/>
	/// Best is to have this enabled for models that don't change at runtime because						<br/>
	/// preprocessing can take quite a long time depending on the model.										<br/>
	/// Worst case is fairly high triangles and deep hierarchy with lots of models where only a 				<br/>
	/// few is visible at any time.
	/// </summary>
    public bool generateTriangleStrips = true;	
	
	// Use this for initialization
	void Start ()
	{
		Component[] filters  = GetComponentsInChildren(typeof(MeshFilter));
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh = new Hashtable();
		
		for (int i=0;i<filters.Length;i++)
		{
			MeshFilter filter = (MeshFilter)filters[i];
			Renderer curRenderer = filters[i].renderer;
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			if (curRenderer != null && curRenderer.enabled && instance.mesh != null){
				// Puts each child mesh into this object's local space so the combined mesh lines
				// up under this transform.
				instance.transform = myTransform * filter.transform.localToWorldMatrix;

				Material[] materials = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++){
					// Materials beyond the mesh's submesh count reuse the last submesh.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);
				
					ArrayList objects = (ArrayList)materialToMesh[materials[m]];
					if (objects != null){
						// The same MeshInstance is added once for each material, and each entry
						// keeps the submesh index of its own material.
						objects.Add(instance);
					}
					else
					{
						objects = new ArrayList ();
						objects.Add(instance);
						materialToMesh.Add(materials[m], objects);
					}
				}
			
				curRenderer.enabled = false;
			}
		}
		
		foreach( DictionaryEntry de in materialToMesh )
		{
			ArrayList elements = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));
			
			// We have a maximum of one material, so just attach the mesh to our own game object
			if (materialToMesh.Count == 1)
			{
				// Make sure we have a mesh filter & renderer
				if( GetComponent( typeof( MeshFilter ) ) == null )
				    gameObject.AddComponent( typeof( MeshFilter ) );
				
				if( !GetComponent( "MeshRenderer" ) )
				    gameObject.AddComponent( "MeshRenderer" );

				MeshFilter filter = (MeshFilter)GetComponent( typeof( MeshFilter ) );
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				renderer.material = (Material)de.Key;
				renderer.enabled = true;
			}
			// We have multiple materials to take into account, generate a processed game object for everyone of them 
			else
			{
				// Create Components
				GameObject go = new GameObject("Combined mesh");
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.AddComponent( typeof( MeshFilter ) );
				go.AddComponent( "MeshRenderer" );
				go.renderer.material = (Material)de.Key;				
				MeshFilter filter = (MeshFilter)go.GetComponent( typeof( MeshFilter ) );
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}
		}
	}
}
