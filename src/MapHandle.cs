/*
 * Drives a minimap that follows whichever object the player currently controls. Start switches the
 * audio through BGSound on the "ForSound" object and targets "Main_Player". Every frame, Update
 * resizes the map camera's viewport and calls ChangePlayer, which reads the
 * "DESERT_ChoosedVehicle" PlayerPrefs index to re-find the followed object and show only its
 * matching arrow. Update then moves this object over the target's x and z and turns it to look
 * straight down with the target's heading. ArowObject must hold at least 14 entries, indices 0 to
 * 13, because every branch touches all of them.
 */
using UnityEngine;

public class MapHandle: MonoBehaviour
{
		/// <summary>
		/// Object the map follows, reassigned by ChangePlayer each frame. It must be found and
		/// active, or the position copy in Update throws.
		/// </summary>
		private GameObject PLAYER;

		/// <summary>
		/// One marker per vehicle index; entry n is the arrow shown while index n is selected in
		/// ChangePlayer.
		/// </summary>
		public GameObject[] ArowObject;

		public Camera MapCam;

		public float MYX;

		/// <summary>
		/// Width of MapCam's viewport as a fraction of the screen width, from 0 to 1.
		/// </summary>
		public float MyWidth;

		/// <summary>
		/// Left edge of the viewport as a fraction of the screen width.
		/// </summary>
		public float XX;

		/// <summary>
		/// Bottom edge of the viewport as a fraction of the screen height; with the height fixed at
		/// 1, a value above 0 pushes part of the map off screen.
		/// </summary>
		public float YY;
		void Start ()
		{
				// "ForSound" must exist with a BGSound component, or Start throws before the
				// target and arrows are set.
				GameObject go = GameObject.Find ("ForSound");
				BGSound bgSound = go.GetComponent<BGSound> ();
				// Switches from the background track to the play-area track when the map starts.
				bgSound.Play_PlayArea_Sound ();
				bgSound.Stop_BG_Sound ();
				// Initial target before any Update; ChangePlayer replaces it on the first frame.
				PLAYER = GameObject.Find ("Main_Player");
				// Matches the arrow state of the index 0 branch in ChangePlayer, so the map is
				// consistent before the first Update runs.
				ArowObject [0].SetActive (true);
				ArowObject [1].SetActive (false);
				ArowObject [2].SetActive (false);
				ArowObject [3].SetActive (false);
				ArowObject [4].SetActive (false);
				ArowObject [5].SetActive (false);
				ArowObject [6].SetActive (false);
				ArowObject [7].SetActive (false);
				ArowObject [8].SetActive (false);
				ArowObject [9].SetActive (false);
				ArowObject [10].SetActive (false);
				ArowObject [11].SetActive (false);
				ArowObject [12].SetActive (false);
				ArowObject [13].SetActive (false);
		}     
		void Update ()
		{
				float Width = Screen.width * MyWidth / Screen.height;
				// Viewport values are normalized. For XX = 0.7, YY = 0 and MyWidth = 0.3, the map
				// fills the right 30% of the screen at full height. Reassigning every frame lets
				// inspector changes take effect at run time.
				MapCam.rect = new Rect (XX, YY, MyWidth, 1);
				// Runs before the follow step so the position and rotation below use this frame's
				// target.
				ChangePlayer ();

				// Keeps this object's own height and copies only the target's horizontal position.
				transform.position = new Vector3 (PLAYER.transform.position.x, transform.position.y, PLAYER.transform.position.z);
				// A 90 degree pitch points the object's forward axis straight down; the yaw tracks
				// the target so the map turns with its heading.
				transform.rotation = Quaternion.Euler (90, PLAYER.transform.eulerAngles.y, 0);
		}
		/// <summary>
		/// Polls PlayerPrefs every frame rather than reacting to a change, so a new vehicle index
		/// written anywhere takes effect on the next Update.
		/// </summary>
		public void ChangePlayer ()
		{
			
				// A missing key reads as 0, which selects the on-foot player.
				int Veh_Index = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");
				// Index mapping: 0 is "Main_Player", 1 to 7 are "AICar_1" to "AICar_7", and 8 to
				// 13 are "AITruck_8" to "AITruck_13". An index outside 0 to 13 matches no branch
				// and leaves the previous target and arrows in place.
				if (Veh_Index == 0) {
						// GameObject.Find searches the scene by name on every call and returns
						// only active objects, so the selected object must stay active while
						// selected.
						PLAYER = GameObject.Find ("Main_Player");
						// Each branch writes all 14 arrows, turning on only the one whose index
						// equals Veh_Index.
						ArowObject [0].SetActive (true);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 1) {
						// Index 1 follows "AICar_1" and lights arrow 1; indices 2 to 7 repeat the
						// same pattern with their own car and arrow.
						PLAYER = GameObject.Find ("AICar_1");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (true);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 2) {
						PLAYER = GameObject.Find ("AICar_2");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (true);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 3) {
						PLAYER = GameObject.Find ("AICar_3");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (true);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 4) {
						PLAYER = GameObject.Find ("AICar_4");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (true);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 5) {
						PLAYER = GameObject.Find ("AICar_5");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (true);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 6) {
						PLAYER = GameObject.Find ("AICar_6");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (true);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 7) {
						PLAYER = GameObject.Find ("AICar_7");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (true);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 8) {
						// Trucks continue the numbering after the seven cars; for example, index 8
						// finds "AITruck_8" and lights arrow 8.
						PLAYER = GameObject.Find ("AITruck_8");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (true);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 9) {
						PLAYER = GameObject.Find ("AITruck_9");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (true);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 10) {
						PLAYER = GameObject.Find ("AITruck_10");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (true);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 11) {
						PLAYER = GameObject.Find ("AITruck_11");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (true);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 12) {
						PLAYER = GameObject.Find ("AITruck_12");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (true);
						ArowObject [13].SetActive (false);

				} else if (Veh_Index == 13) {
						// Last valid index; ArowObject[13] is the highest slot any branch touches.
						PLAYER = GameObject.Find ("AITruck_13");
						ArowObject [0].SetActive (false);
						ArowObject [1].SetActive (false);
						ArowObject [2].SetActive (false);
						ArowObject [3].SetActive (false);
						ArowObject [4].SetActive (false);
						ArowObject [5].SetActive (false);
						ArowObject [6].SetActive (false);
						ArowObject [7].SetActive (false);
						ArowObject [8].SetActive (false);
						ArowObject [9].SetActive (false);
						ArowObject [10].SetActive (false);
						ArowObject [11].SetActive (false);
						ArowObject [12].SetActive (false);
						ArowObject [13].SetActive (true);

				}    

		}


}
