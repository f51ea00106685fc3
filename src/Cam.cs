using UnityEngine;

public class Cam : MonoBehaviour
{
    private Camera cam;
    public bool flipHorizontal;

    void Awake()
    {
        cam = GetComponent<Camera>();
    }

    /// <summary>
    /// Mirrors the view by negating the x axis of the projection. A scale of (-1, 1, 1) swaps left
    /// and right on screen.
    /// </summary>
    void OnPreCull()
    {
        // Always set them cause we can't assume they were cleared at the end of the frame
        cam.ResetWorldToCameraMatrix();
        cam.ResetProjectionMatrix();
        Vector3 scale = new Vector3(flipHorizontal ? -1 : 1, 1f, 1f);
        cam.projectionMatrix = cam.projectionMatrix * Matrix4x4.Scale(scale);
    }

    void OnPreRender()
    {
        // Mirroring reverses triangle winding, so culling is inverted to keep front faces visible.
        GL.invertCulling = flipHorizontal;
    }

    void OnPostRender()
    {
        // Restored so that cameras rendering after this one cull normally.
        GL.invertCulling = false;
    }
}
