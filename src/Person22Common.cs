/*
 * Adds no event sprites, so eventList keeps whatever list is serialized on the component.
 */
using UnityEngine;

public class Person22Common : PersonCommonBase {
	// 人共通部分初期化
	protected override void initPersonCommon(){
	}
}
