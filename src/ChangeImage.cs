/*
 * Turns sets of buttons into radio-style groups. Every instance with a non-empty TypeName
 * registers itself on Awake in a static dictionary keyed by that name. ChangeImageState then
 * activates the one member whose ImageName matches and deactivates the rest. Activating or
 * deactivating swaps the sprite when isImageChange is set and plays the show or hide tween named
 * by UiAimaName. The dictionary is static, so groups are shared by all instances; a member leaves
 * its group when it is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;

public class ChangeImage : MonoBehaviour
{

	public string TypeName;// when the object make, he will use this type name add to all object script.
	public string ImageName;// the object name,after 
	public string UiAimaName;// object UItami name,when group object show activate,this object not activate it will call uitween to hide him,when this object 
//if activate it will call uitween to show.

	public Image _image; // this object image
	public Sprite ActivateImage; // when object show state its will use this image
	public Sprite NoActivateImage; // when object hide state its will use this image
	private Button button; // button component
	public bool isActivate;// this object state
	public bool isImageChange; //if this value is false , when this object change state,it will not change component image.
	public UnityEvent ClickEvent;//when click this button it will call action.

	/// <summary>
	/// Example: three tab buttons with TypeName "Tab" share one list; a call whose showName equals
	/// one of their ImageName values lights that tab and dims the other two.
	/// </summary>
	static Dictionary<string, List<ChangeImage>> allChangeImage = new Dictionary<string, List<ChangeImage>>(); // this value is store to all object type
	/// <summary>
	/// Adds the change image.
	/// </summary>
	/// <param name="typename">Typename.</param>
	/// <param name="changeImage">Change image.</param>
	public static void AddChangeImage(string typename , ChangeImage changeImage){
		if (!allChangeImage.ContainsKey (typename)) {
			allChangeImage.Add(typename,new List<ChangeImage>());
		}
		allChangeImage [typename].Add (changeImage); // make dictionary by type name
	}
	/// <summary>
	/// Changes the image state.
	/// </summary>
	/// <param name="typename">Typename.</param>
	/// <param name="showName">Show name.</param>
	public static void ChangeImageState(string typename , string showName){
		Debug.Log ("变化状态"+showName);
		// An unknown group only logs an error and changes nothing.
		if (!allChangeImage.ContainsKey (typename)) {
			Debug.LogError("不存在该类型--->"+typename);
			return;
		}
		for (int i = 0; i < allChangeImage [typename].Count; i++) {
			if(showName == allChangeImage[typename][i].ImageName){ //if this object param is show name param
				//then he is show state
				allChangeImage[typename][i].SetImage(true);
			}else{
				allChangeImage[typename][i].SetImage(false);
			}
		}
	}
	void Awake ()
	{
		// Registration happens in Awake, so the group is filled before any Start callbacks run.
		if (TypeName != string.Empty) { //if the type name is have value
			AddToGroupChangeImage(); //add this object to dictionary
		}
		_image = GetComponent<Image>();
		if (!_image) { //if no have image component
			_image = gameObject.AddComponent<Image>(); //add image component
		}
		button = GetComponent<Button>();
		if (! button) {
			button = gameObject.AddComponent<Button>(); // if no have button component add it
		}
		button.onClick.AddListener(OnClick); // a click lights this member of the group
	}
	void OnClick ()
	{
		ChangeImageState (TypeName, ImageName);
		ClickEvent.Invoke ();
	}
	// Use this for initialization
	void Start ()
	{
	}
	void OnDestroy ()
	{
		if (TypeName != string.Empty) {
			allChangeImage [TypeName].Remove (this); // a destroyed member leaves its group
		}
	}
	/// <summary>
	/// Adds to group change image.
	/// </summary>
	public void AddToGroupChangeImage(){
		AddChangeImage (TypeName, this);
	}
	/// <summary>
	/// Sets the image.
	/// </summary>
	/// <param name="activate">If set to <c>true</c> the member is shown as active.</param>
	public void SetImage(bool activate){
		// A request for the current state returns early, so the tween is not replayed and the
		// sprite is not reset.
		if (activate == isActivate)
			return;
		if (!activate) {
			isActivate = false;
			if(_image && isImageChange){
				_image.sprite = NoActivateImage; // change image
				// SetNativeSize resizes the rect to the new sprite's pixel size, so the active and
				// inactive sprites may differ in size.
				_image.SetNativeSize(); //set native size
			}
			UITween.HideTween(UiAimaName); // hide animation
		} else {
			isActivate =true;
			if(_image && isImageChange){
				_image.sprite = ActivateImage; // change image
				_image.SetNativeSize();
			}
			UITween.ShowTween(UiAimaName); // run animation
		}
		isActivate = activate;
	}
}
