/*
 * Each frame, activates or deactivates three groups of level objects depending on whether their
 * renderers lie inside the current camera's view frustum. The camera is PlayerCamera while a
 * Player-tagged object exists and CarFollow otherwise. Each object array is paired by index with a
 * renderer array, so every renderer array must be at least as long as its object array.
 */
using UnityEngine;

public class Object_Pooling_Script : MonoBehaviour {


	public Camera CarFollow ;

	public Camera PlayerCamera;

	private Transform Pooling_Point_1;

	private float Distance;

	public GameObject[] Tank_Level_Bus_Stop_Enemy;

	public Renderer[] Eneym_Render;
	
	
	public GameObject[] Tank_Level_Police_And_PoliceCar_Object;

	public Renderer[] Police_And_PoliceCar_Render;

	public GameObject[] Tank_Level_Vihical;

	public Renderer[] Tank_Level_Vihical_Render;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		for (int i = 0; i < Tank_Level_Bus_Stop_Enemy.Length; i++) {

			// The tag lookup repeats for every element; when it finds nothing, visibility is
			// tested against CarFollow instead.
			GameObject checkCar = GameObject.FindGameObjectWithTag ("Player");
			
			if (checkCar) {

				if (IsVisibleFrom (Eneym_Render [i], PlayerCamera)) {

					Tank_Level_Bus_Stop_Enemy[i].SetActive(true);

				} else {

					Tank_Level_Bus_Stop_Enemy [i].SetActive (false);
				}

				
			} else {

				if (IsVisibleFrom (Eneym_Render [i], CarFollow)) {
					Tank_Level_Bus_Stop_Enemy[i].SetActive(true);
				} else {

					Tank_Level_Bus_Stop_Enemy [i].SetActive (false);
				}
			}
			
		}

		for (int i = 0; i < Tank_Level_Police_And_PoliceCar_Object.Length; i++) {



				GameObject checkCar = GameObject.FindGameObjectWithTag ("Player");
				
				if (checkCar) {

				if (IsVisibleFrom (Police_And_PoliceCar_Render [i], PlayerCamera))
						{
						Tank_Level_Police_And_PoliceCar_Object[i].SetActive(true);

						} else {

						Tank_Level_Police_And_PoliceCar_Object [i].SetActive (false);
					}

				} else {

						if (IsVisibleFrom (Police_And_PoliceCar_Render [i], CarFollow)){
						Tank_Level_Police_And_PoliceCar_Object[i].SetActive(true);
						}

					else {
						
						Tank_Level_Police_And_PoliceCar_Object [i].SetActive (false);
					}
				}
			
		}

		for (int i = 0; i < Tank_Level_Vihical.Length; i++) {
			
			
			GameObject checkCar = GameObject.FindGameObjectWithTag ("Player");
			
			if (checkCar) {
				
				if (IsVisibleFrom (Tank_Level_Vihical_Render [i], PlayerCamera))
				{
					Tank_Level_Vihical[i].SetActive(true);
					
				} else {
					
					Tank_Level_Vihical [i].SetActive (false);
				}
				
			} else {
				
				if (IsVisibleFrom (Tank_Level_Vihical_Render [i], CarFollow)){
					Tank_Level_Vihical[i].SetActive(true);
				}
				
				else {
					
					Tank_Level_Vihical [i].SetActive (false);
				}
			}
			
		}


	}

	/// <summary>
	/// Builds the camera's six frustum planes and tests the renderer's world-space bounding box
	/// against them; occlusion is not considered, so a box hidden behind walls still counts as
	/// visible.
	/// </summary>
	public bool IsVisibleFrom(Renderer renderer, Camera camera) {
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}


}
