using System.Collections.Generic;
using UnityEngine;

public class GameSaveData {

	// 採取するマップ番号
	public int startMapNo{ get; set;}

	// EventList 保存用
	public List<List<int>> eventSaveList;

	// Item 保存用
	public List<int> itemSaveList;

	public bool rainOn{ get; set; }

}
