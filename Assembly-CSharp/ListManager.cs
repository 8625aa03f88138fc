/*
 * On Awake, builds a list of enabled games: one row per enabled GameData under contentRoot, with
 * the content resized to TileHeight per row. The rows are then put in random order, either by
 * re-adding them to contentRoot in shuffled order or by setting each row's anchored position;
 * other mode values keep database order.
 */
using UnityEngine;
using System.Collections.Generic;

public class ListManager : MonoBehaviour {

	public float TileHeight = 85;
	List<AdsItemListView> Contents;
	public GameObject contentRoot;
	public GameObject ItemListPrefab;
	public GameDatabase gameDataReference;
	public ShuffleMode mode;

	// Use this for initialization
	void Awake () {
		Contents = new List<AdsItemListView>();
		foreach(GameData gd in gameDataReference.gameData){
			if(!gd.enable) continue;

			GameObject g = Instantiate(ItemListPrefab) as GameObject;
			g.transform.parent = contentRoot.transform;
			g.transform.localScale = Vector3.one;
			AdsItemListView m = g.GetComponent<AdsItemListView>();
			m.SetData(gd);
			Contents.Add(m);
		}

		RectTransform rt = contentRoot.GetComponent<RectTransform>();
		Vector3 position = rt.localPosition;
		float height = rt.rect.height;
		rt.SetHeight(TileHeight*Contents.Count);
		// Moves the content down by its height growth, e.g. growth from 100 to 255 lowers y by
		// 155.
		rt.localPosition = new Vector3(position.x,position.y - (rt.rect.height - height),position.z);

		ItemListPrefab.SetActive(false);

		switch(mode){
		case ShuffleMode.ManualLayout:
			ManualLayout();
			break;
		case ShuffleMode.AutoReparent:
			AutoReparent();
			break;
		default:
			break;
		}
	}

	void AutoReparent(){
		RectTransform contentRectTransform = contentRoot.GetComponent<RectTransform>();
		foreach(AdsItemListView a in Contents){
				RectTransform movedRectTransform = a.gameObject.GetComponent<RectTransform>();
				// Detaching every row first lets the re-parenting loop append them as children in
				// shuffled order.
				movedRectTransform.SetParent(null);

		}
		Shuffle(Contents);
		foreach(AdsItemListView b in Contents){
			RectTransform movedRectTransform = b.gameObject.GetComponent<RectTransform>();
			movedRectTransform.SetParent(contentRectTransform);
		}

	}

	void ManualLayout(){
		Shuffle(Contents);
		for(int i = 0 ; i<Contents.Count ; i ++){
			Contents[i].index = i;
		}
	
		for(int j = 0 ; j<Contents.Count ; j ++){
			RectTransform movedRectTransform = Contents[j].gameObject.GetComponent<RectTransform>();
			// Rows sit 80 units apart: y is -42, -122 and -202 for rows 0, 1 and 2.
			movedRectTransform.anchoredPosition = new Vector2(){x=-2, y= -42 - j * 80};
			print (name+" "+movedRectTransform.anchoredPosition);
		}
	}

	/// <summary>
	/// Fisher–Yates: each pass swaps the last unshuffled slot with a random slot at or before it;
	/// lists of zero or one item stay unchanged.
	/// </summary>
	void Shuffle<T>(List<T> array)
	{
		System.Random _random = new System.Random();
		for (int i = array.Count; i > 1; i--)
		{
			int j = _random.Next(i);
			T temp = array[j];
			array[j] = array[i - 1];
			array[i - 1] = temp;
		}
	}

	void Start () {
		Instantiate(ItemListPrefab);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
