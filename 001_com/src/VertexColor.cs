/*
 * Fill paints every vertex of a mesh with one color. Start takes the mesh from the assigned
 * MeshFilter, or from this object's own when none is assigned, so Fill must run after Start. When
 * the mesh has no colors, Fill allocates one per vertex.
 */
using UnityEngine;

public class VertexColor : UnityEngine.MonoBehaviour 
{
    public MeshFilter meshFilter;
    Mesh mesh;

    // Use this for initialization
    void Start() 
    {
        if (meshFilter == null) meshFilter = GetComponent<Renderer>().GetComponent<MeshFilter>();
        this.mesh = meshFilter.mesh;
    }
    public void Fill(Color32 c)
    {
        Color32[] colors = mesh.colors32;
        if (colors == null || colors.Length == 0)
        {
            colors = new Color32[mesh.vertexCount];
        }
        for (int i = 0; i < colors.Length; i++)
        {
            colors[i] = c;
        }
        mesh.colors32 = colors;
    }
}
