using UnityEngine;

/// <summary>
/// A friend's avatar on a lobby game or tournament row, with the friend's name in its Name child.
/// </summary>
public class GameSlotFriend : MonoBehaviour {
	public void Init(Friends.Friend f) {
		transform.Find("Name").TMP().text = f.name;
		SteamAvatars.GetAvatar(f.id, SetTex);
	}

	void SetTex(Texture2D tex) {
		// The avatar may arrive after the row was rebuilt.
		if (tex != null && this != null) {
			transform.Find("Avatar").SR().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
			transform.Find("Avatar").SetScale(18f / tex.width, 18f / tex.height);
		}
	}
}
