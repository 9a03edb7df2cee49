/*
 * Animates a sprite sheet by stepping the renderer's main texture offset through a grid of tiles,
 * one tile each time the time-based frame index changes. Setting the activation flag makes the
 * next Update restart the sequence at the top-left tile.
 */
using UnityEngine;

public class SL_SpriteSheetNG : MonoBehaviour {
	float iX= 0.0f;
	float iY = 1.0f;


	public int _uvTieX = 10;
	public int _uvTieY = 10;

	public int _fps = 24;

	private int _lastIndex = -1;

	Vector2 _size;
	Renderer _myRenderer;



	public int SL_has_been_activated = 0;

	public float SL_deltaTime = 1.0f;
	public float SL_fromLoadTime = 1.0f;


	void Start(){


		// Each tile spans 1/_uvTieX by 1/_uvTieY of the texture, for example 0.1 by 0.1 on the
		// default 10 by 10 grid.
		_size = new Vector2(1.0f / _uvTieX, 1.0f / _uvTieY);
		_myRenderer = GetComponent<Renderer>();

		if (_myRenderer == null) {

			enabled = false;
			return;
		}

		_myRenderer.material.SetTextureScale("_MainTex", _size);
	}


	void PLAY_FAIRY_SPRITE(){

		Debug.Log ("FAIRY HAS BEEN ACTIVATED!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");

		SL_has_been_activated = 1;

	}

	void Update(){


		if (SL_has_been_activated > 0) {

	        iX = 0.0f;
	    	iY = 1.0f;
			SL_deltaTime = Time.timeSinceLevelLoad;
			Debug.Log ("Delta Time er: ");
			Debug.Log (SL_deltaTime);
			SL_has_been_activated = 0;
		}


		// Counts frames since the rebase time and wraps at the tile count. For example, 0.5 s
		// after activation at 24 fps gives (int)12 % 100 = 12.
		int index = (int)((Time.timeSinceLevelLoad - SL_deltaTime)* _fps) % (_uvTieX * _uvTieY);

		Debug.Log ("play time er: ");
		Debug.Log (Time.timeSinceLevelLoad - SL_deltaTime);

		Debug.Log ("index er: ");
		Debug.Log (index);


		if (index != _lastIndex) {
			// The offset is taken before iX advances, and y is measured down from the top, so iX 0
			// with iY 1 gives (0, 0.9) on a 10 by 10 grid. The tile moves one step per index
			// change, however many indices passed.
			Vector2 offset = new Vector2(iX*_size.x, 1.0f - _size.y*iY);

			iX += 1.0f;

			// After the last column the walk drops one row; once iY passes the row count it
			// returns to row 1.
			if (iX/_uvTieX == 1.0f) {

	            if (_uvTieY != 1) {
	                iY += 1.0f;
	            }


	            iX = 0.0f;

	            if (iY/_uvTieY > 1.0f) {

	                iY = 1.0f;
	            }

	        }

			_myRenderer.material.SetTextureOffset("_MainTex", offset);


			_lastIndex = index;
		}
	}
}
