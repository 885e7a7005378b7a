/*
 * Keeps one character view open at a time: Awake closes the view recorded in GameUICommon, records
 * this one, lets the subclass fill eventList, then refreshes the back button and colliders. Start
 * then fires each listed event whose saved status is MAIN_EVENT_START.
 */
using UnityEngine;
using System.Collections.Generic;

public class PersonCommonBase : MonoBehaviour {

	public List<GameObject> eventList;

	// Use this for initialization
	void Awake () {
		var gUcmn = GameUICommon.g_instance;

		if(null != gUcmn.nowPersonObj){
			var personCommon = gUcmn.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommon.closePersonView ();
		}

		// Set only after the old view is closed, since closePersonView nulls nowPersonObj and
		// would otherwise erase this one.
		gUcmn.nowPersonObj = this.gameObject;
		initPersonCommon ();
		gUcmn.dispMoveBackBtn ();
		gUcmn.setColliderToPerson ();
	}

	void Start(){
		var mAcmn = MyAppCommon.m_instance;

		foreach (var eventObj in eventList) {
			var eventCommon = eventObj.GetComponent<EventSpriteCommon> ();
			var edataCommon = mAcmn.escapeEventDataManager.getEventDataSaveFlag (eventCommon.myEventNo);

			if(DefinesCommon.MAIN_EVENT_START == edataCommon.eventStatus){
				eventCommon.OnMouseDown ();
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}

	// 人共通部分初期化
	protected virtual void initPersonCommon(){
	}

	// 人のView閉じるとき用処理
	public void closePersonView(){
		var gUcmn = GameUICommon.g_instance;
		// Cleared before the refresh calls, mirroring Awake, which sets it before the same two
		// calls.
		gUcmn.nowPersonObj = null;
		gUcmn.dispMoveBackBtn ();
		gUcmn.setColliderToPerson ();

		Destroy (this.gameObject);
	}
}
