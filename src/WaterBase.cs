using UnityEngine;

public class WaterBase : MonoBehaviour
{
	public WaterQuality waterQuality = WaterQuality.High;
	
	/// <summary>
	/// Above Low the water blends its edges against the scene, so the camera that draws the tile
	/// must render scene depth.
	/// </summary>
	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		if (waterQuality > WaterQuality.Low)
		{
			currentCam.depthTextureMode |= DepthTextureMode.Depth;
		}
	}
}
