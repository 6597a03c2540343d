/*
 * A click shows the chulo object and flags ChuloTemp2 to reset its animation; the object hides
 * again 1.5 s later.
 */
using UnityEngine;

public class ChuloTemp : MonoBehaviour {
    public GameObject chulo;
   void OnClick() {
        chulo.SetActive(true);
      
       ChuloTemp2.chuloR = true;

        Invoke("reButton", 1.5f);
    }

    private void reButton() {
        chulo.SetActive(false);
    }
}
