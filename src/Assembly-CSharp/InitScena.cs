using UnityEngine;

public class InitScena : MonoBehaviour {
	public Camera myCamera;
	private const float myScreenHg = 1280;
	// Use this for initialization
	void Start () {
		//init della pubblicità se mi trovo in pagine dove non la inizializzo prima
		MgrAd.initAd();
		//devo mettere nell'orthographic il valore del viewport corrispondente
		//tra il mio schermo 1.333 e lo schermo dello smartphone
		float scaleHg = UnityEngine.Display.main.systemHeight/myScreenHg;
		myCamera.orthographic = true;
		myCamera.orthographicSize *= scaleHg;
	}
}
