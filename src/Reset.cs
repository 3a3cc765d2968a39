/*
 * Drives a reset confirmation: myStart shows the warning after 0.3 seconds, FullReset hides it and
 * runs the reset, and myDefault hides all three messages.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Reset : MonoBehaviour {
	public GameObject warning,
					  resTxt,
					  succes,
					  GameManager,
					  MainCamera;

	public void myStart () {
		StartCoroutine (myIEStart());
	}

	public void myDefault () {
		warning.SetActive (false);
		resTxt.SetActive (false);
		succes.SetActive (false);
	}

	public void FullReset () {
		warning.SetActive (false);
		StartCoroutine (Wait());
	}

	IEnumerator myIEStart () {
		yield return new WaitForSeconds (0.3f);
		warning.SetActive (true);
	}

	/// <summary>
	/// Game, statistics and achievements are reset while resTxt shows; one second later it is
	/// swapped for succes and backButtonSystem.status becomes "resetOK".
	/// </summary>
	IEnumerator Wait () {
		resTxt.SetActive (true);
		MainCamera.GetComponent<GameScript> ().ResetGame();
        GameManager.GetComponent<Statistic>().ResetStat();
        GameManager.GetComponent<Achivments>().ResetAchiv();
        yield return new WaitForSeconds(1);
		resTxt.SetActive (false);
		succes.SetActive (true);
        backButtonSystem.status = "resetOK";
    }
}
