using UnityEngine;

public class RotateSample : MonoBehaviour {

	void Start () {
		// Rocks this object a quarter turn on x and back repeatedly, through iTween.
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
