// Stand-in for the AdMob interstitial: a behaviour on the game scene's camera that writes a line
// when the interstitial shows, once per scene, as a real interstitial shows once per load.
using UnityEngine;

public class admobScript : MonoBehaviour {
	private bool mostrado;

	public void ShowInterstitial() {
		if (!mostrado) {
			System.Console.WriteLine("AdMob: interstitial shown");
			mostrado = true;
		}
	}
}
