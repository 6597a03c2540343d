/*
 * Plays good or bad feedback as a material flipbook and shows the static mispuntos score on a text
 * mesh. Awake loads nFrames materials per set from Resources using zero-padded frame numbers. A
 * good result also adds 10 points. The coroutine shows the renderer, swaps one material every
 * 1/FPS seconds, then hides it.
 */
using UnityEngine;
using System.Collections;

public class SpriteAnimations_Textures2 : MonoBehaviour {
    /// <summary>
    /// IntroAnim resets this to 0 when the game starts.
    /// </summary>
    public static int mispuntos = 0;
    Material[] FramesG;
    Material[] FramesB;
    Material[] Frames;
    public Transform downB;
    public TextMesh marcador;

    public float FPS = 30;
    public int nFrames = 29;

    void Start() {
        ActualizarMarcador();
    }

	// Use this for initialization
	void Awake () {
        
        Frames = new Material[nFrames];
        FramesG = new Material[nFrames];
        FramesB = new Material[nFrames];
	
        
        // Frames below 10 get one more zero, so frame 3 ends _00003 and frame 12 ends _00012.
        for(int i=1; i<=nFrames; i++)
        {
            
             //Feedback Good
            FramesG[i-1]= i<10? (Material)Resources.Load("Good/Materials/Chulito_Sprites02_0000" + i) : (Material)Resources.Load("Good/Materials/Chulito_Sprites02_000" + i);
             //Feedback Bad
            FramesB[i-1]= i<10? (Material)Resources.Load("Wrong/Materials/X_Sprites_02_0000" + i) : (Material)Resources.Load("Wrong/Materials/X_Sprites_02_000" + i);

        }
    }
	
   

    //reproducir animacion good
    public void PlayGoodAnimation()
    {
        StartCoroutine(AnimationFeedback("G"));
        // Points are added when the animation starts, not when it ends.
        mispuntos += 10;
        ActualizarMarcador();
        Debug.Log("Good");
    }

    //reproducir animacion bad
    public void PlayBadAnimation()
    {
        Debug.Log("baaddddd");
        StartCoroutine(AnimationFeedback("B"));
    }

  

   IEnumerator AnimationFeedback(string feedback)
    {
        if(feedback=="G"){
            Frames = FramesG;
        
        }else{
            Frames = FramesB;
        }
        gameObject.renderer.enabled=true;
        renderer.material = Frames[0];

        Vector2 currentOffset = Vector2.zero;
        // At the default 30 FPS each frame lasts about 0.033 s, so 29 frames take about 1 s.
        float frameTime = 1/FPS;
       
       int globalFrameCount = 0;
        while (globalFrameCount<nFrames)
        {
            
            renderer.material = Frames[globalFrameCount];
            currentOffset -= 0.05f*Vector2.up;
           
            yield return new WaitForSeconds(frameTime);
            globalFrameCount++;

            }
            
        FinishedAnimation(feedback);
    }

    //aztualizar puntaje
    private void ActualizarMarcador(){
        marcador.text = mispuntos.ToString();
    }


    void FinishedAnimation(string feedback){
      gameObject.renderer.enabled=false;     
    }
}
