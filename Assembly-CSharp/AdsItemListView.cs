/*
 * Shows one GameData entry as a list row's title and icon, and keeps the entry for other
 * components on the same row.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsItemListView : MonoBehaviour {

	public int index;
	private Text titleText;
	private Image iconImage;
	private GameData _gameData;
	public GameData gameData{
		get{
			return _gameData;
		}
	}

	void Awake () {
		// Expects child objects named GameTitle and GameIcon.
		titleText = transform.FindChild("GameTitle").GetComponent<Text>();
		iconImage = transform.FindChild("GameIcon").GetComponent<Image>();

	}

	public void SetData(GameData gd){
		_gameData = gd;
		titleText.text = _gameData.title;
		iconImage.sprite = _gameData.icon;
	}
}
