/*
 * Shows img1 and hides the UI root on the first start, until Clock2 sets the static flag again.
 */
using UnityEngine;

public class CtrlInicio : MonoBehaviour {
    
    public GameObject img1;
    public GameObject UI_Root;

    public static bool varboolean = true;

    void Start() {
       
	   
       if(varboolean){
            varboolean = false;
            img1.SetActive(true);
            UI_Root.SetActive(false);
         }
    }
}
