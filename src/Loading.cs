/*
 * Waits 2 and then 5 more seconds, 7 in all, after the scene starts, then loads the Menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {     
        StartCoroutine("MainMenu");
    }

    IEnumerator MainMenu()
    {
        yield return new WaitForSeconds(2);
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("Menu");
    }
}
