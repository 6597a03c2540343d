/*
 * Runs one row of a falling arithmetic quiz. Start sizes a full-width background, a question panel
 * and two answer panels to the camera's view, and fills them with a random question and two
 * candidate results. Update scrolls the row down while GameScene.gameStart is set and gameOver is
 * not. Once the row falls below y = -6, it gets a new question, is re-enabled, and is moved by
 * sendToNextLine to sit 1.4 units above the block its type points to. ButtonAnswer children read
 * the state through getEnabled and getAnswer, and clear it with setEnabled(false) once the row is
 * settled.
 */
using UnityEngine;

public class Block : MonoBehaviour {

    /// <summary>
    /// Holds 1 or 2, the answer slot (A1 or A2) that shows the correct result; it is written only
    /// by setQuestion.
    /// </summary>
    private int answer;
    /// <summary>
    /// Has the same name as Behaviour.enabled, so inside this class it hides that property. Setting
    /// it only marks whether the row accepts taps and never switches the component on or off.
    /// </summary>
    private bool enabled;
    /// <summary>
    /// Latch so that the moment GameScene.gameStart first becomes true is handled in a single
    /// frame.
    /// </summary>
    private bool start;
    /// <summary>
    /// Chain position used by sendToNextLine: type n stacks above Blk(n-1), type 1 stacks above
    /// Blk10, and any value outside 1–10 also stacks above Blk10.
    /// </summary>
    public int type;

    /// <summary>
    /// These child transforms are looked up by name in Start and dereferenced every frame, so each
    /// named child must exist under the block.
    /// </summary>
    private Transform bgqa;
    private Transform bgq;
    private Transform bga1;
    private Transform bga2;
    private Transform q;
    private Transform a1;
    private Transform a2;

	// Use this for initialization
	void Start () {
        start = false;
        //for resolution dependent
        float orthoHeight = Camera.main.orthographicSize * 2;
        float orthoWidth = orthoHeight * Screen.width / Screen.height;

        // Transform.Find searches direct children by name, not the whole scene.
        bgqa = gameObject.transform.Find("Bg QA");
        bgq = gameObject.transform.Find("Bg Q");
        bga1 = gameObject.transform.Find("Bg A1");
        bga2 = gameObject.transform.Find("Bg A2");
        q = gameObject.transform.Find("Q");
        a1 = gameObject.transform.Find("A1");
        a2 = gameObject.transform.Find("A2");

        bgqa.transform.localScale = new Vector3(orthoWidth, 1.5f, 1); //ancho,altura
        
        // The question panel is 40% of the view width. Its left edge is aligned with the block's
        // left edge and then moved right by a gap of 0.025 (.25 × 0.1) of the background's width;
        // z = -2 keeps it in front.
        bgq.transform.localScale = new Vector3(orthoWidth * 0.40f, 1.3f, 1);
        bgq.transform.position = new Vector3(
                gameObject.transform.position.x - bgqa.renderer.bounds.size.x / 2 + bgq.renderer.bounds.size.x / 2 + .25f * bgqa.renderer.bounds.size.x * 0.1f,
                gameObject.transform.position.y,
                -2);

        // Each answer panel is 25% wide and starts one gap after the previous panel. If all
        // sprites share a base size, the row uses 40 + 25 + 25 percent plus three 2.5% gaps, which
        // is 97.5% of the width.
        bga1.transform.localScale = new Vector3(orthoWidth * 0.25f , 1.3f , 1);
        bga1.transform.position = new Vector3(
                bgq.transform.position.x + bgq.renderer.bounds.size.x / 2 + bga1.renderer.bounds.size.x / 2 + .25f * bgqa.renderer.bounds.size.x * 0.1f,
                gameObject.transform.position.y,
                -2);

        bga2.transform.localScale = new Vector3(orthoWidth * 0.25f, 1.3f, 1);
        bga2.transform.position = new Vector3(
                bga1.transform.position.x + bga1.renderer.bounds.size.x / 2 + bga2.renderer.bounds.size.x / 2 + .25f * bgqa.renderer.bounds.size.x * 0.1f,
                gameObject.transform.position.y,
                -2);

        // GUIText is placed in viewport coordinates (0–1), so each panel centre is converted. All
        // three texts use bgq's y because the panels share one row.
        q.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bgq.transform.position.x,
                bgq.transform.position.y,
                0)); //x=ancho,y=altura
        a1.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bga1.transform.position.x,
                bgq.transform.position.y,
                0));
        a2.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bga2.transform.position.x,
                bgq.transform.position.y,
                0));


        // Every block starts non-interactive; Update sets the real value on the first frame of
        // play.
        enabled = false;
        // Blk1–Blk3 start with dashes and stay disabled at game start. After their first wrap at
        // the bottom they get questions like the other blocks.
        if (gameObject.name == "Blk1" || gameObject.name == "Blk2" || gameObject.name == "Blk3")
        {
            setBlank();
        }
        else
        {
            setQuestion();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (GameScene.gameStart && !start)
        {
            start = true;
            if (gameObject.name == "Blk1" || gameObject.name == "Blk2" || gameObject.name == "Blk3")
            {
                enabled = false;
            }
            else
            {
                enabled = true;
            }
        }

        // The vector is named left, but it points down, so the row falls at GameScene.speed units
        // per second.
        if (!GameScene.gameOver && GameScene.gameStart)
        {
            Vector3 left = new Vector3(0.0f, -1.0f, 0.0f);
            transform.Translate(left * GameScene.speed * Time.deltaTime);
        }

        // Recycles the row: a new question, enabled again, and moved back to the top of the chain.
        // ButtonAnswer checks -5.9 just above this line, so a missed row ends the game before it
        // is recycled.
        if (transform.position.y < -6)
        {
            setQuestion();
            setEnabled(true);
            sendToNextLine();
        }

        //REALIGN INSIDE THE CAMERA(RESOLUTION DEPENDENT)
        q.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bgq.transform.position.x,
                bgq.transform.position.y,
                0));
        a1.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bga1.transform.position.x,
                bgq.transform.position.y,
                0));
        a2.transform.position = Camera.main.WorldToViewportPoint(new Vector3(
            bga2.transform.position.x,
                bgq.transform.position.y,
                0));

	}

    public void sendToNextLine()
    {
        // Every case below keeps the block's x and stacks it 1.4 units above its predecessor's y.
        // The predecessor is found by name, so it must be active.
        print("REPOSICIONAR");
        switch (type)
        {
            case 1:
                // The Vector2 is converted back to a Vector3 with z = 0, so repositioning also
                // resets the block's z.
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk10").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 2:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk1").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 3:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk2").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 4:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk3").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 5:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk4").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 6:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk5").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 7:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk6").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 8:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk7").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 9:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk8").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            case 10:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk9").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;

            default:
                transform.position = (Vector2)new Vector2(transform.position.x, GameObject.Find("Blk10").transform.position.y + 1.4f);
                gameObject.SetActive(true);
                break;
        }

        // Resets both answer panels to black, undoing the pushed, correct or wrong tint that
        // ButtonAnswer applied.
        bga1.renderer.material.color = new Color(0, 0, 0);
        bga2.renderer.material.color = new Color(0, 0, 0);
    }

    public bool getEnabled()
    {
        return enabled;
    }

    public void setEnabled(bool yesNo)
    {
        enabled = yesNo;
    }

    /// <summary>
    /// ButtonAnswer compares this value with its own slot number (1 or 2) to decide whether a tap
    /// is correct.
    /// </summary>
    public int getAnswer()
    {
        return answer;
    }

    private void setBlank()
    {
        // Dashes mark a row that has no question.
        q.guiText.text = "-";
        a1.guiText.text = "-";
        a2.guiText.text = "-";
    }

    public void setQuestion()
    {
        //arithmatic
        int num1 = Random.Range(1, 11);
        // The integer Random.Range excludes its maximum, so both operands are 1–10 and opr is 1–4;
        // the default case below is not reached.
        int num2 = Random.Range(1, 11);
        int opr = Random.Range(1, 5);

        string _type;
        int result;
        int num3;
        int num4;
        int stance;

        switch (opr)
        {
            case 1:
                _type = "+";
                result = num1 + num2;
                num3 = num1;
                num4 = num2;
                break;

            case 2:
                _type = "-";
                // Subtraction is left as is, so 3 - 9 shows a result of -6.
                result = num1 - num2;
                num3 = num1;
                num4 = num2;
                break;

            case 3:
                _type = "x";
                result = num1 * num2;
                num3 = num1;
                num4 = num2;
                break;

            case 4:
                _type = "÷";
                // Division is built backwards so the quotient is always whole. For example, num1 =
                // 3 and num2 = 7 shows "21 ÷ 3" with result 7.
                num3 = num1*num2;
                num4 = num1;
                result = num2;
                break;

            default:
                _type = "+";
                result = num1 + num2;
                num3 = num1;
                num4 = num2;
                break;
        }

        // Stance picks whether the wrong answer sits above (1) or below (2) the result.
        stance = Random.Range(1, 3); //stance 1 = left margin, stance 2 = right margin
        int nextStance;
        if (stance == 1) //left margin
        {
            // The wrong answer differs from the result by 1–3, so it never equals it. For example,
            // result 12 with stance 2 and offset 2 gives 10.
            nextStance = result + (int)Random.Range(1, 4);
        }
        else //right margin
        {
            nextStance = result - (int)Random.Range(1, 4);
        }
        q.guiText.text = string.Empty + num3 + " " + _type + " " + num4;

        // Picks at random which slot shows the correct result and records that slot in answer.
        int int_answer = Random.Range(1, 3);
        if (int_answer == 1)
        {
            a1.guiText.text = string.Empty + result;
            a2.guiText.text = string.Empty + nextStance;
            answer = 1;
        }
        else
        {
            a1.guiText.text = string.Empty + nextStance;
            a2.guiText.text = string.Empty + result;
            answer = 2;
        }
    }

}
