/*
 * Keeps a shared static value that UI calls set to 2 or -2 and that Start resets to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoaderControler : MonoBehaviour {

    public static int bacut;
    void Start()
    {
        bacut = 0;
    }
    void Update()
    {

    }

    public void BlaitUp()
    {
        LoaderControler.bacut = 2;
    }

    public void BlaitDown()
    {
        LoaderControler.bacut = -2;
    }
}
