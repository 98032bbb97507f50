/*
 * Passes each camera render of this tile to the planar reflection and water components, so each
 * can prepare for the camera drawing it. The components are taken from the parent, or from the
 * tile itself when it has no parent.
 */
using UnityEngine;

[ExecuteInEditMode]

public class WaterTile : MonoBehaviour
{
	public PlanarReflection reflection;
	public WaterBase waterBase;
	
	public void Start()
	{
		AcquireComponents();
	}
	
	void AcquireComponents()
	{
		// Only fields left empty in the Inspector are filled, and a tile with a parent never
		// checks its own components.
		if (!reflection)
		{
			if (transform.parent)
			{
				reflection = transform.parent.GetComponent<PlanarReflection>();
			}
			else
			{
				reflection = transform.GetComponent<PlanarReflection>();
			}
		}
		
		if (!waterBase)
		{
			if (transform.parent)
			{
				waterBase = transform.parent.GetComponent<WaterBase>();
			}
			else
			{
				waterBase = transform.GetComponent<WaterBase>();
			}
		}		
	}
	
	public void OnWillRenderObject()
	{
		// Camera.current is the camera rendering this object at this moment.
		if (reflection)	reflection.WaterTileBeingRendered(transform, Camera.current);
		if (waterBase)	waterBase.WaterTileBeingRendered(transform, Camera.current);
	}
}
