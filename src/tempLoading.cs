using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class tempLoading : MonoBehaviour
{
    //public
    public GameObject loading1;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(load());

    }

    // Update is called once per frame
    void Update()
    {


    }


    /// <summary>
    /// Shows loading1 for two seconds of scaled time, then hides it. The scene does not change.
    /// </summary>
    private IEnumerator load()
    {
        loading1.SetActive(true);

      
        yield return new WaitForSeconds(2);
        loading1.SetActive(false);

      



    }


   

}
