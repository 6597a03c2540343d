using UnityEngine;

public class ButtonPlay : MonoBehaviour {

    public ButtonPlay() {
        }
        // Use this for initialization
        void Start()
        {

        }

    // Update is called once per frame
    void Update () {
	
	}

    void OnMouseDown()
    {
        // Before game over, a tap starts play. After game over, the same tap reloads the scene,
        // and GameScene.Start resets the static state.
        if (!GameScene.gameOver)
        {
            GameScene.gameStart = true;
            GameScene.playCollider.enabled = false;
            GameScene.hidePop();
        }
        else
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
