using UnityEngine;

public class AlertCommon : MonoBehaviour {

	// はいボタン:上書きして新しく始める
	public void onYesBtn(){
		HomeCommon.h_instance.onBtn1AlertAfter();
		Destroy( this.gameObject );
	}

	// いいえボタン
	public void onNoBtn(){
		Destroy( this.gameObject );
	}

}
