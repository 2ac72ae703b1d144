// Stand-in for the ads SDK's scene object "Ads_StartApp", not the SDK: no ad service is reached;
// showads only says that an ad would show.
using UnityEngine;

public class Ads_StartApp : MonoBehaviour {
	public virtual void showads () {
		Debug.Log(gameObject.name + " shows an ad");
	}
}
