/*
 * Replays a UISprite frame sequence. It records the starting sprite name on wake and sets it back
 * on the first update. When the sprite reaches lastSpriteName, it deactivates the object, leaving
 * activate true for the next time it is enabled.
 */
using UnityEngine;

public class ScriptAnimationConfig2 : MonoBehaviour {

	// Use this for initialization

    private string sprite;
    public string lastSpriteName;
    private int cont;
    private bool activate = true;

    void Awake() {
        sprite = GetComponent<UISprite>().spriteName;
        print("sprite es " + sprite);
    }
    void Start()
    {
          
    }

	// Update is called once per frame
        void Update()
         {

            if (activate) {
                GetComponent<UISprite>().spriteName = sprite;

                activate = !activate;

                cont = 0;

            }else if(GetComponent<UISprite>().spriteName == lastSpriteName) {

                activate = !activate;
                this.gameObject.SetActive(false);
            }
         }
        
    
   
}
