/*
 * Keeps the static game state that Block, ButtonAnswer and ButtonPlay read and write: start and
 * game-over flags, scroll speed, score, and UI objects found by name in Start. Update turns a
 * game-over into one popup showing. It clears gameStart, re-enables the play collider so the next
 * tap reloads the level, and stores a new best score under the PlayerPrefs key "best".
 */
using UnityEngine;

public class GameScene : MonoBehaviour
{

    public static bool gameOver;
    public static bool gameStart;
    public static float speed;
    public static int scoreNum;
    public static int bestNum;
    public static GameObject scoreText;
    public static GameObject bestText;
    public static GameObject bgPop;
    public static GameObject playText;
    public static BoxCollider playCollider;
    void Start()
    {
        gameOver = false;
        gameStart = false;
        speed = .5f;
        scoreNum = 0;
        // Returns 0 when "best" has never been saved.
        bestNum = PlayerPrefs.GetInt("best", 0);
        scoreText = GameObject.Find("ScoreText");
        bestText = GameObject.Find("BestText");
        bestText.guiText.text = "Best: " + bestNum;
        bgPop = GameObject.Find("BGPop");
        playText = GameObject.Find("PlayText");
        playText.guiText.text = "Tap To Start!";
        // The popup's BoxCollider is the tap area; ButtonPlay turns it off when play starts.
        playCollider = bgPop.GetComponent<BoxCollider>();
    }

    void Update()
    {
        // Clearing gameStart inside this branch makes it run once per game over, even though
        // gameOver stays true until the level reloads.
        if (gameOver && gameStart)
        {
            
            gameStart = false;
            playCollider.enabled = true;
            showPop();
            if (scoreNum > bestNum)
            {
                bestNum = scoreNum;
                PlayerPrefs.SetInt("best", bestNum);
                bestText.guiText.text = "Best: " + bestNum;
            }
        }
    }

    public static void showPop()
    {
        GameScene.bgPop.renderer.enabled = true;
        GameScene.playText.guiText.text = "Game Over!\n\nPlay Again";
    }

    public static void hidePop()
    {
        // Disables the collider again even though ButtonPlay already does so, so the popup cannot
        // be tapped while it is hidden.
        playCollider.enabled = false;
        GameScene.bgPop.renderer.enabled = false;
        GameScene.playText.guiText.text = string.Empty;
    }
}
