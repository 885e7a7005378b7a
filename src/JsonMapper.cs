//////////////////////////////////////////////////
// Class:  JsonMapper
// ゲームデータ作成用クラス
// JSONをUnityで操作する
//////////////////////////////////////////////////
using System;

using LitJson;
using UnityEngine;

public class JsonMapper {
	
	/// <summary>
	/// The static constructor registers the converters once, before the first call through this
	/// class. Floats are written as doubles and read back from doubles, and JSON int values can be
	/// read into long fields.
	/// </summary>
	static JsonMapper() {
		// floatの型はデフォルトだと読み書きが出来ないので定義する
		LitJson.JsonMapper.RegisterExporter<float>((obj, writer) => { writer.Write(Convert.ToDouble(obj)); });
		
		// doubleをfloatに変換する
		LitJson.JsonMapper.RegisterImporter<double, float>((input) => { return Convert.ToSingle(input); });
		
		// int型をlong型に変換する
		LitJson.JsonMapper.RegisterImporter<int, long>((input) => { return Convert.ToInt64(input); });
	}
	
	// JSON文字列をオブジェクトに変換する
	public static T ToObject<T>( string json ) {
		// Both methods pass straight through to LitJson, so the converters registered above apply
		// to every call.
		return LitJson.JsonMapper.ToObject<T>(json);
	}
	
	// オブジェクトをJSON文字列に変換する
	public static string ToJson(object obj) {
		return LitJson.JsonMapper.ToJson(obj);
	}
	
}
