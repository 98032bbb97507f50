using UnityEngine;

public class PlanarReflection : MonoBehaviour
{
	public Camera reflectionCamera;
	
	/// <summary>
	/// Renders the reflection camera from the mirror image of the drawing camera under the tile's
	/// plane. The reflection camera's own render draws the tiles too, and is skipped.
	/// </summary>
	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		if (!currentCam || !reflectionCamera || currentCam == reflectionCamera)
		{
			return;
		}
		
		Vector3 pos = currentCam.transform.position;
		reflectionCamera.transform.position = new Vector3(pos.x, 2 * tr.position.y - pos.y, pos.z);
		reflectionCamera.Render();
	}
}
