/*
 * Holds one row of the item table. initMydata zeroes the numbers and sets the name to null.
 */
using UnityEngine;

public class EscapeItemData
{
	// 番号
	public int itemId { get; set;}

	// イメージ番号
	public int imgNo{ get; set;}

	// 使用番号
	public int useNo{ get; set;}

	// アイテム名
	public string name{ get; set;}

	// 初期化
	public void initMydata(){
		this.itemId = 0;
		this.imgNo = 0;
		this.useNo = 0;
		this.name = null;
	}
}
