/*
 * Sets the four help labels and destroys its own object when the close button is pressed. On any
 * system language other than Japanese it replaces the labels with English text; otherwise the text
 * already on the objects stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpCommon : MonoBehaviour {

	// テキスト
	public GameObject helpText1;
	public GameObject helpText2;
	public GameObject helpText3;
	public GameObject helpText4;

	void Start () {
		// テキストのセット
		Text text1 = helpText1.GetComponent<Text>();
		Text text2 = helpText2.GetComponent<Text>();
		Text text3 = helpText3.GetComponent<Text>();
		Text text4 = helpText4.GetComponent<Text>();
		if( Application.systemLanguage != SystemLanguage.Japanese ){
			text1.text = "1.proceed on one's way";
			text2.text = "2.back on the road";
			text3.text = "3.select item";
			text4.text = "4.back to HOME";
		}
	}

	void Update () {
	
	}

	// 閉じるボタン
	public void onCloseBtn(){
		Destroy( this.gameObject );
	}

}
