/*
 * Keeps the touch controllers' layout current. A change in screen size or a call to Obsolete flags
 * the layout, and the next Update reruns setup and recalculates each controller once. Touch input
 * is processed only in play mode.
 */
using UnityEngine;
using System;

namespace TouchControlsKit.SpriteRender
{
	[ExecuteInEditMode]
	public class TouchManagerSpriteRenderer : TouchManagerBase
	{
		private static bool outdated = false;
		public static void Obsolete()
		{
			outdated = true;
		}
		private static int screenWidth = 0;
		private static int screenHeight = 0;
		void Awake()
		{
			TouchManagerSetup();

		}
		
		void Update()
		{		
			if(screenWidth != Screen.width || screenHeight != Screen.height)
			{
				screenWidth = Screen.width;
				screenHeight = Screen.height;
				
				outdated = true;
			}
			
			if(outdated)
			{
				TouchManagerSetup();
				for(int num=0; num<controllersCount; num++)
				{
					controllers[num].CalculationSizeAndPosition();
				}
				outdated = false;
			}
			
			if(Application.isPlaying)
			{
				FinalUpdate(Input.touchCount);
			}
			
		}
		
	}
}
