using UnityEngine;

public class FichaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void changeState(){
		if (this.gameObject.activeSelf){
			this.gameObject.SetActive (false);
		}else{
			this.gameObject.SetActive (true);
		}
	}
}
