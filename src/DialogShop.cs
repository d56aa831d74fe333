using UnityEngine;
using UnityEngine.UI;

public class DialogShop : MonoBehaviour {
	public GameObject[] listshop; // item icon shop
	public GameObject[] listpanel; // panel item
	public static int id;
	public static int idi;
	public static int goldm;

	public ScrollRect[] scroll;

	public StartUIControls start;
	public GameCenter center;
	public Sprite[] sprCay;
	public Image Cay;
	public GameObject btback;

	public GameObject btshop;
	public GameObject btxeng;

	public static bool checkshop;
	// Use this for initialization
	void Start () {
		listshop[0].GetComponent<RectTransform>().SetSiblingIndex(4);
		listshop[4].GetComponent<RectTransform>().SetSiblingIndex(3);
		id = 1;
		checkshop = false;
	}
	// hiển thị cây
	public void onClickCay()
	{
		id = 1;
		// Sibling index 4 draws the chosen tab icon last, on top of the others, and listshop[4]
		// goes just beneath it. This needs at least five tab icons.
		listshop[0].GetComponent<RectTransform>().SetSiblingIndex(4);
		listshop[4].GetComponent<RectTransform>().SetSiblingIndex(3);
		// Exactly one of the four panels stays active, matching id.
		listpanel[0].SetActive (true);
		listpanel[1].SetActive (false);
		listpanel[2].SetActive (false);
		listpanel[3].SetActive (false);

	}
	// hiển thị vật nuôi
	public void onClickVatNuoi()
	{
		listshop[1].GetComponent<RectTransform>().SetSiblingIndex(4);
		listshop[4].GetComponent<RectTransform>().SetSiblingIndex(3);
		id = 2;
		listpanel[0].SetActive (false);
		listpanel[1].SetActive (true);
		listpanel[2].SetActive (false);
		listpanel[3].SetActive (false);
	}
	// hiển thị chuồng
	public void onClickChuong()
	{
		listshop[2].GetComponent<RectTransform>().SetSiblingIndex(4);
		listshop[4].GetComponent<RectTransform>().SetSiblingIndex(3);
		id = 3;
		listpanel[0].SetActive (false);
		listpanel[1].SetActive (false);
		listpanel[2].SetActive (true);
		listpanel[3].SetActive (false);

	}
	// hiển thị trang trí
	public void onClickTrangTri()
	{
		listshop[3].GetComponent<RectTransform>().SetSiblingIndex(4);
		listshop[4].GetComponent<RectTransform>().SetSiblingIndex(3);
		id = 4;
		listpanel[0].SetActive (false);
		listpanel[1].SetActive (false);
		listpanel[2].SetActive (false);
		listpanel[3].SetActive (true);
	}
	public void onClickL()
	{
		// Only the crop tab (id 1) and the decoration tab (id 4) scroll. The crop tab moves 0.4
		// per click and the decoration tab 0.1.
		if (id == 1 && scroll [0].horizontalNormalizedPosition > 0.28f) {
			scroll [0].horizontalNormalizedPosition -=0.4f;
		}
		if (id == 4 && scroll [3].horizontalNormalizedPosition > 0.1f) {
			scroll [3].horizontalNormalizedPosition -= 0.1f;
		}
	}
	public void onClickR()
	{
		if (id == 1 && scroll [0].horizontalNormalizedPosition < 0.9f) {
			scroll [0].horizontalNormalizedPosition +=0.4f;
		}
		if (id == 4 && scroll [3].horizontalNormalizedPosition < 1) {
			scroll [3].horizontalNormalizedPosition += 0.1f;
		}
	}
	/// <summary>
	/// The price is kept in the static goldm and checkshop is raised, so other scripts can read the
	/// pending purchase.
	/// </summary>
	public void onClickItem(int goldItem)
	{
		start.demclick++;
		checkshop = true;
		goldm = goldItem;
	}
	public void onClickidItem(int idItem)
	{
		// An object left in center.obj from an earlier pick is destroyed first, so picking again
		// does not leave it in the scene.
		if (center.demtouch == 1) {
			Destroy (center.obj);
			center.demtouch = 0;
		}
		// idItem must be a valid index into sprCay, and it is also kept in the static idi.
		Cay.sprite = sprCay [idItem];
		idi = idItem;
		Cay.enabled = true;
		btback.SetActive (true);
	}
	public void onClickback()
	{
		// Going back clears the same leftover object, restores the shop buttons and hides the
		// preview.
		if (center.demtouch == 1) {
			Destroy (center.obj);
			center.demtouch = 0;
		}
		btshop.SetActive (true);
		btxeng.SetActive (true);
		btback.SetActive (false);

		Cay.enabled = false;
		checkshop = false;
	}
}
