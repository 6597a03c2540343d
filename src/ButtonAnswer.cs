/*
 * Handles one answer panel of a Block: slot 1 if its name is "Bg A1", otherwise slot 2. A tap
 * counts only as a press followed by a release on the same panel while the game runs. On release
 * it either tints green and adds to the score, or tints red and ends the game. Update ends the
 * game when a still-enabled row scrolls past -5.9 with no press pending.
 */
using UnityEngine;

public class ButtonAnswer : MonoBehaviour
{

    private Block pBlock;
    public Color colorCorrect = new Color(0, 1, 0);
    public Color colorWrong = new Color(1, 0, 0);
    public Color colorPushed = new Color(0.4f, 0.4f, 0.4f);
    private int type;
    private bool down;
    private bool answered;

    // Use this for initialization
    void Start()
    {
        down = false;
        answered = false;
        // Takes the Block from its parent hierarchy; every later frame and tap depends on this
        // reference.
        pBlock = GetComponentInParent<Block>();
        if (gameObject.name == "Bg A1")
            type = 1;
        else
            type = 2;
    }

    // Update is called once per frame
    void Update()
    {
        // A row that is still enabled here was never answered correctly. -5.9 is just above
        // Block's -6 recycle point, so this check runs before the row is re-enabled.
        if (transform.position.y < -5.9 && pBlock.getEnabled())
        {
            pBlock.setEnabled(false);
            if (!answered)
            {
                GameScene.gameOver = true;
            }
            else
            {
                answered = false;
            }
        }
    }

    void OnMouseDown()
    {
        if (!GameScene.gameOver && GameScene.gameStart && pBlock.getEnabled())
        {
            // down makes OnMouseUp act only after an accepted press on this same panel. answered
            // stays true only until release.
            down = true;
            answered = true;
            gameObject.renderer.material.color = colorPushed;
        }
    }

    void OnMouseUp()
    {
        if (!GameScene.gameOver && GameScene.gameStart && pBlock.getEnabled() && down)
        {
            down = false;
            answered = false;
            if (pBlock.getAnswer() == 1 && type == 1)
            {
                gameObject.renderer.material.color = colorCorrect;
                // Disabling the row blocks any second scoring tap on either panel of the same row.
                pBlock.setEnabled(false);
                GameScene.scoreNum++;
                GameScene.scoreText.guiText.text = "Score: " + GameScene.scoreNum;
            }
            else if (pBlock.getAnswer() == 2 && type == 2)
            {
                gameObject.renderer.material.color = colorCorrect;
                pBlock.setEnabled(false);
                GameScene.scoreNum++;
                GameScene.scoreText.guiText.text = "Score: " + GameScene.scoreNum;
            }
            else
            {
                gameObject.renderer.material.color = colorWrong;
                pBlock.setEnabled(false);
                GameScene.gameOver = true;
            }
        }
    }
}
