/*
 * Drives one clickable event object in the scene from its saved event record. Awake loads the
 * sprite atlas and applies the record's sprite, position, sorting order, visibility and collider.
 * OnMouseDown re-reads the record and branches on eventStatus to play sounds, grant or check
 * items, load map or person scenes additively, or feed a hidden counter. actionCheck then either
 * runs a timed or animated action while gameStatus is STAT_GAME_EVENT, or applies the changes at
 * once. changeEventProgress writes follow-up records for this and other objects, and nextCommon
 * checks switch puzzles, saves, clears the game or chains another click.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EventSpriteCommon : MonoBehaviour {
	private MyAppCommon myAppCommon;
	private EscapeEventDataManager escapeEventDataManager;
	private EscapeItemDataManager escapeItemDataManager;
	private GameSaveDataManager gameSaveDataManager;
	private MyAudioPlayManager myAudioPlayManager;
	/// <summary>
	/// Key into the event data manager; must be set on the object before Awake, which looks up its
	/// record.
	/// </summary>
	public int myEventNo;
	/// <summary>
	/// Record this object last acted on; OnMouseDown refreshes it, while changeEventProgress stores
	/// new records without updating this field, so nextCommon still reads the clicked record's
	/// flags.
	/// </summary>
	private EscapeEventData event_data;
	/// <summary>
	/// Atlas sprites indexed by imgNo - 1, so imgNo 1 is element 0.
	/// </summary>
	private Sprite[] eventSprites;

	/// <summary>
	/// Needs MyAppCommon.m_instance and its managers to exist already, because every reference here
	/// is copied from it.
	/// </summary>
	void Awake () {
		myAppCommon = MyAppCommon.m_instance;
		escapeEventDataManager = myAppCommon.escapeEventDataManager;
		escapeItemDataManager = myAppCommon.escapeItemDataManager;
		gameSaveDataManager = myAppCommon.gameSaveDataManager;
		myAudioPlayManager = myAppCommon.myAudioPlayManager;
		eventSprites = Resources.LoadAll<Sprite>("Sprite/EventSpriteAtlas");
		event_data = escapeEventDataManager.getEventDataSaveFlag (myEventNo);
		changeEventSprite (event_data,gameObject);
	}

	void Start () {
	}
	
	void Update () {
	}


	/// <summary>
	/// Re-reads the saved record on each click so that changes stored by other events, or by this
	/// one on an earlier click, take effect.
	/// </summary>
	public void OnMouseDown(){
		GameUICommon gameUICommon = GameUICommon.g_instance;
		//　ゲーム中断中以外は何もしない
		event_data = escapeEventDataManager.getEventDataSaveFlag (myEventNo);
		// Script events pass even while gameStatus is STAT_GAME_EVENT, so other code can trigger
		// them in the middle of an action; every other status needs STAT_GAME_PLAY.
		if (event_data.eventStatus != DefinesCommon.MAIN_EVENT_SCRIPTEVENT && gameUICommon.gameStatus != DefinesCommon.STAT_GAME_PLAY) {
			return;
		}
			
		if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_NON) {
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_COMMON || event_data.eventStatus == DefinesCommon.MAIN_EVENT_SCRIPTEVENT || event_data.eventStatus == DefinesCommon.MAIN_EVENT_START) {
			myAudioPlayManager.playSe (event_data.onSe);
			actionCheck ();
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_MOVEMAP) {
			myAudioPlayManager.playSe (event_data.onSe);
			actionCheck ();
			// The scene name is built from idNo, for example idNo 3 gives "Map3Scene"; actionCheck
			// has already run, so the state changes come before the load.
			string mapStr = "Map" + (event_data.idNo).ToString () + "Scene";
			SceneManager.LoadScene (mapStr, LoadSceneMode.Additive);
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_GETITEM) {
			// An onSe of 1 plays menu sound 3 in place of the event sound for item pickups.
			if (event_data.onSe == 1) {
				myAudioPlayManager.playMenuSe (3);
			} else {
				myAudioPlayManager.playSe (event_data.onSe);
			}
			EscapeItemData escapeItemData = escapeItemDataManager.getItemData (event_data.idNo);
			gameUICommon.itemGet (escapeItemData);
			actionCheck ();
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_USEITEM) {
			// If the item is not owned, the click plays no sound and nothing changes.
			if(gameUICommon.itemOwnJudge(event_data.idNo)){
				myAudioPlayManager.playSe (event_data.onSe);
				actionCheck ();
			}
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_MOVEPERSON) {
			myAudioPlayManager.playSe (event_data.onSe);
			actionCheck ();
			string personStr = "Person" + (event_data.idNo).ToString () + "Scene";
			SceneManager.LoadScene (personStr, LoadSceneMode.Additive);
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_COUNT) {
			//隠れているイベント発見用カウンタ
			myAudioPlayManager.playSe (event_data.onSe);
			MapCommonBase mapCommonBase = gameUICommon.nowMapObj.GetComponent<MapCommonBase> ();
			string countEventStrNow = (event_data.idNo).ToString ();
			// Appends this counter's idNo to the map-wide string, so the order of clicks across
			// counters builds the sequence.
			mapCommonBase.countEventStr += countEventStrNow;
			if (myAppCommon.nowMapNo == 8) {
				actionCheck ();
				// Trimming one character per click keeps only the last six ids. For example,
				// "1312231" becomes "312231" and matches, firing event 30. Maps not listed here
				// never trim or check the string.
				if (mapCommonBase.countEventStr.Length > 6) {
					mapCommonBase.countEventStr = mapCommonBase.countEventStr.Remove (0, 1);
				}
				if(mapCommonBase.countEventStr == "312231"){
					foreach (GameObject mapEventObj in mapCommonBase.eventList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 30) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			} else if (myAppCommon.nowMapNo == 15) {
				actionCheck ();
				if (mapCommonBase.countEventStr.Length > 6) {
					mapCommonBase.countEventStr = mapCommonBase.countEventStr.Remove (0, 1);
				}
				if(mapCommonBase.countEventStr == "212221"){
					foreach (GameObject mapEventObj in mapCommonBase.eventList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 58) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			} else if (myAppCommon.nowMapNo == 13) {
				actionCheck ();
				if (mapCommonBase.countEventStr.Length > 6) {
					mapCommonBase.countEventStr = mapCommonBase.countEventStr.Remove (0, 1);
				}
				// The sequence alone is not enough on this map; rain must also be off in the save
				// data.
				if((mapCommonBase.countEventStr == "123423") && !gameSaveDataManager.gameSaveData.rainOn){
					foreach (GameObject mapEventObj in mapCommonBase.eventList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 88) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			}
		} else if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_SWITCH) {
			//会話表示(アクション無し)
			myAudioPlayManager.playSe (event_data.onSe);
			actionCheck ();
		}
	}

	/// <summary>
	/// Action events go through startAction and finish later; all others apply their changes and
	/// follow-ups at once.
	/// </summary>
	private void actionCheck(){
		if (event_data.actionEventFlag) {
			startAction ();
		} else {
			checkCommon ();
		}
	}

	/// <summary>
	/// Waits, then applies the state changes and restores play in one step.
	/// </summary>
	private IEnumerator DelayMethodAll(float waitTime){
		yield return new WaitForSeconds (waitTime);
		endActionNormalWithChangeEvent ();
	}

	/// <summary>
	/// Applies only the state changes, leaving gameStatus unchanged; used with DelayMethod2 to
	/// split the two steps in time.
	/// </summary>
	private IEnumerator DelayMethod1(float waitTime){
		yield return new WaitForSeconds (waitTime);
		changeEventProgress ();
	}

	private IEnumerator DelayMethod2(float waitTime){
		yield return new WaitForSeconds (waitTime);
		endActionNormal ();
	}

	/// <summary>
	/// Sets STAT_GAME_EVENT first so that only script events can be clicked until endActionNormal
	/// restores STAT_GAME_PLAY. Branches that only play an animation schedule nothing here, so
	/// ending the action depends on a later call to endActionNormal or
	/// endActionNormalWithChangeEvent.
	/// </summary>
	private void startAction(){
		GameUICommon gameUICommon = GameUICommon.g_instance;
		gameUICommon.gameStatus = DefinesCommon.STAT_GAME_EVENT;
		Animator eventAnimator = gameObject.GetComponent<Animator>();
		if (event_data.eventNo == 4) {
			eventAnimator.Play("eAct1");
		} else if (event_data.eventNo == 6 || event_data.eventNo == 7 || event_data.eventNo == 8) {
			eventAnimator.Play ("eAct1");
		} else if (event_data.eventNo == 18) {
			gameUICommon.fadeViewAction (1);
			StartCoroutine (DelayMethodAll (1.5f));
		} else if (event_data.eventNo == 20 || event_data.eventNo == 21 || event_data.eventNo == 22) {
			// Here the records change at 0.5 s and play resumes at 1.0 s, not both at once.
			gameUICommon.fadeViewAction (1);
			StartCoroutine (DelayMethod1 (0.5f));
			StartCoroutine (DelayMethod2 (1.0f));
		} else if(event_data.eventNo == 30){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 37){
			StartCoroutine (DelayMethodAll (1.0f));
		} else if(event_data.eventNo == 50){
			gameUICommon.fadeViewAction (2);
			StartCoroutine (DelayMethodAll (3.1f));
		} else if(event_data.eventNo == 55 && event_data.eventCount == 0){
			eventAnimator.Play ("eAct1");
		} else if(event_data.eventNo == 55 && event_data.eventCount == 1){
			// Turns rain on in music, particles and the save, which the rain checks in OnMouseDown
			// and startChangeAction read.
			myAudioPlayManager.playBackMusic (1);
			gameUICommon.rainParticle.SetActive(true);
			gameSaveDataManager.modSaveRainOn (true);
			endActionNormalWithChangeEvent ();
		} else if(event_data.eventNo == 56 || event_data.eventNo == 57){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 58 && event_data.eventCount == 0){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 58 && event_data.eventCount == 1){
			// Closes the open person view before applying changes, so nowPersonObj must be set
			// when this count is reached.
			PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommonBase.closePersonView ();
			endActionNormalWithChangeEvent ();
		} else if(event_data.eventNo == 58 && event_data.eventCount == 2){
			StartCoroutine (DelayMethodAll (1.5f));
		} else if(event_data.eventNo == 68){
			StartCoroutine (DelayMethodAll (1.0f));
		} else if(event_data.eventNo == 77 && (event_data.eventCount == 0 || event_data.eventCount == 2 || event_data.eventCount == 4
			|| event_data.eventCount == 6 || event_data.eventCount == 8 || event_data.eventCount == 10 || event_data.eventCount == 12)){
			gameUICommon.fadeViewAction (3);
			StartCoroutine (DelayMethodAll (1.3f));
		} else if(event_data.eventNo == 77 && (event_data.eventCount == 1 || event_data.eventCount == 3 || event_data.eventCount == 5
			|| event_data.eventCount == 7 || event_data.eventCount == 9 || event_data.eventCount == 11)){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 83){
			StartCoroutine (DelayMethodAll (1.0f));
		} else if(event_data.eventNo == 84 || event_data.eventNo == 85 || event_data.eventNo == 86 || event_data.eventNo == 87){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 88 && event_data.eventCount == 0){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 88 && event_data.eventCount == 1){
			PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommonBase.closePersonView ();
			endActionNormalWithChangeEvent ();
		} else if(event_data.eventNo == 88 && event_data.eventCount == 2){
			gameUICommon.fadeViewAction (4);
			StartCoroutine (DelayMethodAll (3.1f));
		} else if(event_data.eventNo == 97 && event_data.eventCount == 0){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 97 && event_data.eventCount == 1){
			PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommonBase.closePersonView ();
			StartCoroutine (DelayMethodAll (1.5f));
		} else if(event_data.eventNo == 107 && event_data.eventCount == 0){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 107 && event_data.eventCount == 1){
			PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommonBase.closePersonView ();
			StartCoroutine (DelayMethodAll (1.5f));
		} else if(event_data.eventNo == 119){
			myAudioPlayManager.stopBackMusic ();
			// Stops the existing particle system instead of deactivating the object, then clears
			// the rain flag in the save.
			ParticleSystem rainParticleSystem = gameUICommon.rainParticle.GetComponent<ParticleSystem> ();
			rainParticleSystem.Stop();
			gameSaveDataManager.modSaveRainOn (false);
			endActionNormalWithChangeEvent ();
		} else if(event_data.eventNo == 120 && event_data.eventCount == 1){
			eventAnimator.Play ("eAct1");
		} else if(event_data.eventNo == 120 && event_data.eventCount == 2){
			StartCoroutine (DelayMethodAll (0.1f));
		} else if((event_data.eventNo == 93 || event_data.eventNo == 94 || event_data.eventNo == 95 || event_data.eventNo == 96) && event_data.eventCount != 3){
			eventAnimator.Play ("eAct1");
			// These finish with endActionNormal only, so no after-record or change records are
			// applied from this path.
			StartCoroutine (DelayMethod2 (1.2f));
		} else if((event_data.eventNo == 93 || event_data.eventNo == 94 || event_data.eventNo == 95 || event_data.eventNo == 96) && event_data.eventCount == 3){
			eventAnimator.Play ("eAct2");
			StartCoroutine (DelayMethod2 (1.2f));
		} else if(event_data.eventNo == 129 && event_data.eventCount == 0){
			eventAnimator.Play ("eAct1");
		} else if(event_data.eventNo == 129 && event_data.eventCount == 1){
			StartCoroutine (DelayMethodAll (0.5f));
		} else if(event_data.eventNo == 129 && event_data.eventCount == 2){
			// Runs before event 130 is clicked, so gameStatus is back to PLAY and the new records
			// are saved before that handler checks them.
			endActionNormalWithChangeEvent ();
			MapCommonBase mapCommonBase = gameUICommon.nowMapObj.GetComponent<MapCommonBase> ();
			foreach (GameObject mapEventObj in mapCommonBase.eventList) {
				EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
				if (eventSpriteCommon.myEventNo == 130) {
					eventSpriteCommon.OnMouseDown ();
				}
			}
		} else if(event_data.eventNo == 130 && event_data.eventCount == 0){
			PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
			personCommonBase.closePersonView ();
			StartCoroutine (DelayMethodAll (1.5f));
		} else if(event_data.eventNo == 130 && event_data.eventCount == 1){
			StartCoroutine (DelayMethodAll (1.0f));
		} else if(event_data.eventNo == 130 && event_data.eventCount == 2){
			eventAnimator.Play ("eAct1");
		} else if(event_data.eventNo == 130 && event_data.eventCount == 3){
			gameUICommon.fadeViewAction (5);
			StartCoroutine (DelayMethodAll (3.1f));
		}
	}

	/// <summary>
	/// Snaps an object that was changed by another event into its changed animation state; called
	/// only when that record's changeActionFlag is set.
	/// </summary>
	private void startChangeAction(EscapeEventData event_Data,GameObject eventObj){
		Animator eventAnimator = eventObj.GetComponent<Animator>();
		if (event_Data.eventNo == 5) {
			eventAnimator.Play ("eAct1");
		} else if (event_Data.eventNo == 9 || event_Data.eventNo == 10 || event_Data.eventNo == 11) {
			eventAnimator.Play ("eAct1");
		} else if(event_Data.eventNo == 55 && event_Data.eventCount == 3){
			eventAnimator.Play ("eAct2");
		} else if(event_Data.eventNo == 91){
			eventAnimator.Play ("eAct1");
		} else if(event_Data.eventNo == 99){
			eventAnimator.Play ("eAct1");
		} else if(event_Data.eventNo == 122 && event_Data.eventCount == 1){
			// Each rain-off count picks a matching animation state, so eventCount 2 plays "eAct2";
			// while it rains, the animator keeps whatever state changeEventSprite set.
			if (!gameSaveDataManager.gameSaveData.rainOn) {
				eventAnimator.Play ("eAct1");
			}
		} else if(event_Data.eventNo == 122 && event_Data.eventCount == 2){
			if (!gameSaveDataManager.gameSaveData.rainOn) {
				eventAnimator.Play ("eAct2");
			}
		} else if(event_Data.eventNo == 122 && event_Data.eventCount == 3){
			if (!gameSaveDataManager.gameSaveData.rainOn) {
				eventAnimator.Play ("eAct3");
			}
		} else if(event_Data.eventNo == 122 && event_Data.eventCount == 4){
			if (!gameSaveDataManager.gameSaveData.rainOn) {
				eventAnimator.Play ("eAct4");
			}
		} else if(event_Data.eventNo == 131){
			eventAnimator.Play ("eAct1");
		}
	}

	//for Parallel Event
	private void changeEventSprite(EscapeEventData e_data,GameObject e_obj){
		// Sorting order, visibility, position, sprite and collider are all taken from the given
		// record, so the same method serves this object and any object that another event changes.
		SpriteRenderer spriteRenderer = e_obj.GetComponent<SpriteRenderer> ();
		spriteRenderer.sortingOrder = e_data.layerNo;
		Animator eventAnimator = e_obj.GetComponent<Animator>();
		// Objects with an Animator show or hide through its base states; objects without one use
		// the sprite's alpha.
		if (eventAnimator != null) {
			if (e_data.dispFlag) {
				eventAnimator.Play ("dispOnBase");
			} else {
				eventAnimator.Play ("dispOffBase");
			}
		} else {
			if (e_data.dispFlag) {
				spriteRenderer.color = new Color (255, 255, 255, 255);
			} else {
				spriteRenderer.color = new Color (255, 255, 255, 0);
			}
		}

		// Coordinates of 500 or more in either axis keep the object's current position.
		if (e_data.posx < 500f && e_data.posy < 500f) {
			e_obj.transform.position = new Vector2 (e_data.posx, e_data.posy);
		}

		// imgNo 0 or less keeps the current sprite; imgNo 5 selects eventSprites[4].
		if (e_data.imgNo > 0) {
			Sprite eventSprite = eventSprites [(e_data.imgNo) - 1];
			spriteRenderer.sprite = eventSprite;
		}

		BoxCollider2D eventBoxCollider = e_obj.GetComponent<BoxCollider2D>();
		// Disabling the collider stops OnMouseDown for these statuses, so such objects can only be
		// triggered from code.
		if (e_data.eventStatus == DefinesCommon.MAIN_EVENT_NON || e_data.eventStatus == DefinesCommon.MAIN_EVENT_SCRIPTEVENT || e_data.eventStatus == DefinesCommon.MAIN_EVENT_START) {
			eventBoxCollider.enabled = false;
		} else {
			eventBoxCollider.enabled = true;
		}
	}

	//For回転扉
	public void endChangeActionNormal(){
		// Reads the saved record, not event_data, and resets the animator to its base display
		// state; it does nothing for objects without an Animator.
		EscapeEventData mydata = escapeEventDataManager.getEventDataSaveFlag (myEventNo);
		Animator eventAnimator = gameObject.GetComponent<Animator>();
		if (eventAnimator != null) {
			if (mydata.dispFlag) {
				eventAnimator.Play ("dispOnBase");
			} else {
				eventAnimator.Play ("dispOffBase");
			}
		}
	}

	public void changeEventProgress(){
		// Replaces this object's own state with record (eventNo, afterCountNo), applying it to the
		// sprite and storing it.
		if (event_data.afterFlag) {
			EscapeEventData afterEventData = 
				escapeEventDataManager.getEventDataCount (event_data.eventNo, event_data.afterCountNo);
			changeEventSprite (afterEventData,gameObject);
			escapeEventDataManager.setEventDataSaveFlag (afterEventData);
		}
		if (event_data.changeFlag) {
			// changeEventArray and changeCountArray are parallel string arrays of integers; entry
			// i is a pair of event number and count. int.Parse throws if an entry is not a number.
			for (int i = 0; i < event_data.changeEventArray.Length; i++) {
				int changeEventNoP = int.Parse (event_data.changeEventArray [i]);
				int changeCountNoP = int.Parse (event_data.changeCountArray [i]);
				EscapeEventData changeEventData =
				escapeEventDataManager.getEventDataCount (changeEventNoP, changeCountNoP);
				GameUICommon gameUICommon = GameUICommon.g_instance;
				MapCommonBase mapCommonBase = gameUICommon.nowMapObj.GetComponent<MapCommonBase> ();
				// Copies the map list so that adding the person view's events does not change the
				// map's own list.
				List<GameObject> eventObjList = new List<GameObject>(mapCommonBase.eventList);
				if (gameUICommon.nowPersonObj != null) {
					PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
					//二つのリストを結合したリストを作る
					eventObjList.AddRange(personCommonBase.eventList);

				}
				foreach (GameObject mapEventObj in eventObjList) {
					EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
					if (eventSpriteCommon.myEventNo == changeEventNoP) {
						changeEventSprite (changeEventData, mapEventObj);
						//いきなり変形終了させる
						if (changeEventData.changeActionFlag) {
							startChangeAction(changeEventData, mapEventObj);
						}
					}
				}
				// Stored whether or not a matching object is currently loaded, so objects outside
				// the loaded map and person view pick up the change from the save later.
				escapeEventDataManager.setEventDataSaveFlag (changeEventData);
			}
		}
	}

	private void checkCommon(){
		changeEventProgress ();
		nextCommon ();
	}

	/// <summary>
	/// Returns control to the player, then runs the same follow-up steps as immediate events.
	/// </summary>
	public void endActionNormal(){
		GameUICommon gameUICommon = GameUICommon.g_instance;
		gameUICommon.gameStatus = DefinesCommon.STAT_GAME_PLAY;
		nextCommon ();
	}
		
	public void endActionNormalWithChangeEvent(){
		changeEventProgress ();
		endActionNormal ();
	}


	/// <summary>
	/// Public sound hooks that pass the number straight through to the audio manager.
	/// </summary>
	public void eventSePlay(int se_no){
		myAudioPlayManager.playSe (se_no);
	}
	public void eventSePlay2(int se_no){
		myAudioPlayManager.playSe2 (se_no);
	}

	/// <summary>
	/// Runs after every event, whether immediate or at the end of an action.
	/// </summary>
	public void nextCommon(){
		if (event_data.eventStatus == DefinesCommon.MAIN_EVENT_SWITCH) {
			GameUICommon gameUICommon = GameUICommon.g_instance;
			MapCommonBase mapCommonBase = gameUICommon.nowMapObj.GetComponent<MapCommonBase> ();
			List<GameObject> eventObjList = new List<GameObject>(mapCommonBase.eventList);
			if (gameUICommon.nowPersonObj != null) {
				PersonCommonBase personCommonBase = gameUICommon.nowPersonObj.GetComponent<PersonCommonBase> ();
				//二つのリストを結合したリストを作る
				eventObjList.AddRange(personCommonBase.eventList);

			}
			// Collects every switch among the loaded objects, keyed by id2No with idNo as the
			// value; id2No values must be unique and run 1 to N, because Add rejects a duplicate
			// key and the loop below looks up keys "1" to Count.
			Dictionary<string,string> conditionDic = new Dictionary<string, string> ();
			foreach (GameObject mapEventObj in eventObjList) {
				EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
				EscapeEventData escapeEventData = escapeEventDataManager.getEventDataSaveFlag (eventSpriteCommon.myEventNo);
				if (escapeEventData.eventStatus == DefinesCommon.MAIN_EVENT_SWITCH) {
					conditionDic.Add (escapeEventData.id2No.ToString(), escapeEventData.idNo.ToString());
				}
			}
			string conditionStr = string.Empty;
			// Joins idNo values in id2No order. For example, switches with (id2No, idNo) pairs
			// (2,0), (1,1), (4,7), (3,4) give "1047".
			for (int i = 0; i < conditionDic.Count; i++) {
				int countNo = i + 1;
				string idStr = conditionDic [countNo.ToString ()];
				conditionStr += idStr;
			}
			if (myAppCommon.nowMapNo == 9) {
				if (conditionStr == "1047") {
					foreach (GameObject mapEventObj in eventObjList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 37) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			} else if (myAppCommon.nowMapNo == 17) {
				if (conditionStr == "1852") {
					foreach (GameObject mapEventObj in eventObjList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 68) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			} else if (myAppCommon.nowMapNo == 28) {
				if (conditionStr == "1023") {
					foreach (GameObject mapEventObj in eventObjList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 97) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			}else if (myAppCommon.nowMapNo == 29) {
				if (conditionStr == "0123") {
					foreach (GameObject mapEventObj in eventObjList) {
						EventSpriteCommon eventSpriteCommon = mapEventObj.GetComponent<EventSpriteCommon> ();
						if (eventSpriteCommon.myEventNo == 107) {
							eventSpriteCommon.OnMouseDown ();
						}
					}
				}
			}
		}
		// Map-move events are not saved here even when saveRunFlag is set.
		if (event_data.eventStatus != DefinesCommon.MAIN_EVENT_MOVEMAP && event_data.saveRunFlag) {
			gameSaveDataManager.modSaveData ();
			gameSaveDataManager.saveData ();
		}
		if (event_data.clearEventFlag) {
			toClear ();
		}
		// Chains into another click on this object, which re-reads the record for myEventNo and so
		// handles whatever state is now saved.
		if (event_data.nextEventFlag) {
			OnMouseDown ();
		}
	}

	/// <summary>
	/// LoadScene's default single mode replaces every loaded scene, including the additive map and
	/// person scenes.
	/// </summary>
	private void toClear(){
		SceneManager.LoadScene("EndScene");
	}
}
