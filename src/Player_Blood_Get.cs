/*
 * A pickup that spins at 20 degrees a second and, when the player touches it, restores a quarter
 * of the health bar and is destroyed.
 */
using UnityEngine;

public class Player_Blood_Get : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (new Vector3 (0, Time.deltaTime*20, 0));//旋转
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{

			GameObject go = GameObject.Find("MainCanvas/PlyaerHealth/Stamina");
			// Heals only when the bar is at 0.75 or less. The new value is the stored Player_Blood
			// plus 0.25, so 0.5 becomes 0.75. Above 0.75 the pickup is still destroyed, with no
			// healing.
			if(go.GetComponent<UnityEngine.UI.Image>().fillAmount<=0.75f)
			{
				float Blood = PlayerPrefs.GetFloat("Player_Blood");
				Blood+=0.25f;
				go.GetComponent<UnityEngine.UI.Image>().fillAmount = Blood;
				PlayerPrefs.SetFloat("Player_Blood", Blood);
				GameObject Go = GameObject.Find("ForSound");//获得游戏音乐
				BGSound Script = Go.GetComponent<BGSound>();//脚本引用
				Script.Blood_Get_Sound_Effect();//播放音乐
				PlayerPrefs.SetFloat("Blood", 1);
			}
			Destroy(gameObject);//销毁
		}
	}

}
