/*
 * Lets a sprite object play a sound effect by number through the shared audio manager, which it
 * looks up once in Awake.
 */
using UnityEngine;

public class ObjSpriteCommon : MonoBehaviour {

	private MyAudioPlayManager myAudioPlayManager;

	private void Awake(){
		MyAppCommon myApp = MyAppCommon.m_instance;
		myAudioPlayManager = myApp.myAudioPlayManager;
	}

	void Update () {
	
	}

	public void objEventSePlay( int se_no ){
		myAudioPlayManager.playSe( se_no );
	}

}
