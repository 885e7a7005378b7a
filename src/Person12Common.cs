/*
 * Character screen with no event objects: its override leaves eventList untouched.
 */
using UnityEngine;

public class Person12Common : PersonCommonBase {

	//人物画像以下共通
	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initPersonCommon(){
	}

}
