/*
 * In the editor, this watches the sprite's bounds and flags the touch layout as out of date
 * whenever its center or size changes.
 */
using System;
using UnityEngine;

namespace TouchControlsKit.SpriteRender
{
	[RequireComponent(typeof(SpriteRenderer))]
	[ExecuteInEditMode]
	public class TouchzoneResizeEvents : MonoBehaviour
	{
		private SpriteRenderer mySprite;
		
		private Vector3 center = Vector3.zero;
		private Vector3 size = Vector3.one;
		
		void Awake()
		{
			// In play mode the component removes itself, and because Destroy is deferred, Awake
			// still runs to the end.
			if(Application.isPlaying) Destroy(this);
			
			mySprite = GetComponent<SpriteRenderer>();
		}
		
		void Update()
		{
			
			if(mySprite.bounds.center != center)
			{
				center = mySprite.bounds.center;
				TouchManagerSpriteRenderer.Obsolete();
			}
			if(mySprite.bounds.size != size)
			{
				size = mySprite.bounds.size;
				TouchManagerSpriteRenderer.Obsolete();
			}
		}
	}
}
