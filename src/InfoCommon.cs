/*
 * Handles the info screen buttons. It returns to the home scene with a menu sound, opens a mail
 * link, a store page and recommended-app and credit links through Application.OpenURL, and loads
 * the help scene additively over this one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InfoCommon : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	// 戻るボタン
	public void onBtn1(){
		MyAppCommon ma = MyAppCommon.m_instance;
		ma.myAudioPlayManager.playMenuSe(2);
		SceneManager.LoadScene("HomeScene");
	}

	// ======================================================
	// 上のボタン３つ
	public void onInfoBtn1(){
		// The subject is URL-escaped so its non-ASCII text survives inside the mail link. The body
		// is left empty.
		string subject = WWW.EscapeURL ("道Android");
		string mailto = "support@studio.example";
		string body = string.Empty;
		Application.OpenURL ("mailto:" + mailto + "?subject=" + subject + "&body=" + body);
	}
	public void onInfoBtn2(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SampleStudio&amp;hl=ja");
	}
	public void onInfoBtn3(){
		// The help scene is loaded additively, so the info screen stays underneath it.
		SceneManager.LoadScene ("HelpScene", LoadSceneMode.Additive);
	}
	// ------------------------------------------------------

	// ======================================================
	// 推薦アプリ
	public void onAnyAppBtn1(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.escapetoilet1");
	}
	public void onAnyAppBtn2(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.escapehorror3");
	}
	// ------------------------------------------------------

	// ======================================================
	// クレジット
	public void onCreditsBtn1(){
		Application.OpenURL ("http://pocket-se.info");
	}
	public void onCreditsBtn2(){
		Application.OpenURL ("http://on-jin.com/");
	}
	public void onCreditsBtn3(){
		Application.OpenURL (string.Empty);
	}
	public void onCreditsBtn4(){
		Application.OpenURL (string.Empty);
	}
	public void onCreditsBtn5(){
		Application.OpenURL (string.Empty);
	}
	public void onCreditsBtn6(){
		Application.OpenURL (string.Empty);
	}
	// ------------------------------------------------------

}
