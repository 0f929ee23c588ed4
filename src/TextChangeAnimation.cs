/*
 * Animates a Text from the number it shows to a target number, either linearly over changeTime
 * seconds or, when isSpeedIncrease is set, with a step that grows each frame. ChangeNum records
 * the start, target and clock and sets isStartChange. Update then advances the count until it
 * reaches the target, where ResetData runs EndEvent, clears state and stops the sound.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DarkTonic.MasterAudio;
using System.Text.RegularExpressions;
[RequireComponent(typeof(Text))]
public class TextChangeAnimation : MonoBehaviour
{

	Text text;
	public float changeTime =1;//two num number change time count
	public float speed = 1; 
	public bool ignoreTimeScale = true; //no time scare ,default is true
	public bool isSpeedIncrease = false;// is a bigger amount of change from a small to many faster
	public System.Action EndEvent; // when once change is finish,do this action
	public bool isStartChange =false; //is strat

	/// <summary>
	/// Gets the change range.
	/// </summary>
	/// <returns>The change range.</returns>
	float GetChangeRange ()
	{
		// Signed distance to cover; it is negative when counting down.
		return targetNum - startNum;
	}
	/// <summary>
	/// Changes the number.
	/// </summary>
	/// <returns>The number.</returns>
	/// <param name="prefix">Prefix.</param>
	/// <param name="num">Number.</param>
	/// <param name="eve">Eve.</param>
	/// <param name="isspeed">If set to <c>true</c> isspeed.</param>
	/// <param name="time">Time.</param>
	public void ChangeNum(string prefix,int num ,System.Action eve = null ,bool isspeed = false,float time = -1){
		this.prefix = prefix;
		ChangeNum (num,eve ,isspeed,time);
	}
	/// <summary>
	/// Changes the number.
	/// </summary>
	/// <returns>The number.</returns>
	/// <param name="num">Number.</param>
	/// <param name="eve">Eve.</param>
	/// <param name="isspeed">If set to <c>true</c> isspeed.</param>
	/// <param name="time">Time.</param>
	public void ChangeNum(int num,System.Action eve = null ,bool isspeed = false,float time = -1){
		// currentNum is 0 after ResetData, so each new change rereads the shown number; that text
		// must end in an integer or int.Parse throws.
		if (currentNum == 0)
			currentNum = GetNume (); // read the shown number
		// No change is needed, so the callback is not registered and will not run.
		if (currentNum == num)
			return;
		// The callback is skipped only when eve is the very same delegate as EndEvent.
		if (eve != null && EndEvent != eve)
			EndEvent += eve;
		if (currentNum < num) {
			upChange = true; // set up checked 
		} else {
			downChange = true; // set down checked
		}
		if (ignoreTimeScale) {
			startTime = Time.unscaledTime; // no time scare ,time = no scale value
		} else {
			startTime = Time.time; // use defualt time scale ,is mean been set change from Time.TimeScale param
		}
		// A call during a running change only moves the target and restarts the clock from the
		// number shown now.
		if (isStartChange) {
			startNum = currentNum;
 			targetNum = num;
			return;
		}
		if (time > 0)
			changeTime = time;
		if (soundName != string.Empty)
			MasterAudio.PlaySound (soundName);
		startNum = currentNum;
		targetNum = num;
		isStartChange = true;
	}
	/// <summary>
	/// Resets the data.
	/// </summary>
	void ResetData(){
		if (EndEvent != null)
			EndEvent (); // do this
		EndEvent = null;// clear end event
		// Zeroing addNum restarts the speed-mode acceleration for the next change.
		addNum = 0;//change value,this is a number
		currentNum = 0; // this is value num
		prefix = string.Empty;
		isEnd = false;
		upChange = false;
		downChange = false;
		isStartChange = false;
		// The sound started in ChangeNum is stopped when the count ends.
		if (soundName != string.Empty) {
			MasterAudio.StopAllOfSound (soundName);
		}
	}
	/// <summary>
	/// Gets the nume.
	/// </summary>
	/// <returns>The nume.</returns>
	public int GetNume(){
		if (text == null) {
			text = GetComponent<Text>();
		}
		// The number is read from the end of the text, so a prefix left by an earlier count is skipped.
		return int.Parse(Regex.Match(text.text, @"-?\d+$").Value);
	}

	private int targetNum; // target number
	private int currentNum;// value is // this is value num
	private int startNum; // value is now number start number
	private bool upChange;// value is if now number less then target number
	private bool downChange;// value is if now number Greater then target number

	private float addNum; // add number
	private string prefix; //string 
	private bool isEnd;// is finish change animation
	private float startTime; // time the count started
	
	void Start ()
	{
		text = GetComponent<Text> ();
	}
	/// <summary>
	/// Tests the change.
	/// </summary>
	[ContextMenu("测试转换")]
	void TestChange(){
		ChangeNum (1000);
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{
		if (!isStartChange)
			return; // if is already animation, do the animation
		if (!isSpeedIncrease) {
			TimerChange ();
		} else {
			SpeedChange ();
		}
	}

	public string soundName = string.Empty;

	/// <summary>
	/// Speeds the change.
	/// </summary>
	void SpeedChange ()
	{
		if(upChange){
			
			// The step is the accumulated addNum truncated, so it grows over time: with speed 120
			// at 60 fps it is 2, then 4, then 6 per frame.
			currentNum += (int)GetAddNum();// add a number
			text.text = prefix+currentNum; // show up
			// Overshoot past the target is replaced by the target on the final frame.
			if(currentNum >= targetNum){ //if nownumber greater then target number ,reset data
				text.text = prefix+targetNum; // set currentNum to be target num,just an integer value
				ResetData();
			}
		}else if(downChange){
			currentNum -= (int)GetAddNum(); // value is minus
			text.text = prefix+currentNum;// show up
			if(currentNum <= targetNum){ //if nownumber less then target number ,reset data
				text.text = prefix+targetNum;
				ResetData();
			}
		}
	}
	/// <summary>
	/// Timers the change.
	/// </summary>
	void TimerChange ()
	{
		float num = GetAddNum (); // add number
		// Example: start 100, target 1100, changeTime 1 and 0.5 s elapsed give 100 + (int)(1000 *
		// 0.5) = 600.
		currentNum = startNum + (int)(GetChangeRange () * num); // add number if add value bigger than target number, than end change
		// Once the fraction reaches 1, the value snaps to the target, so overshoot from a late
		// frame never shows.
		if (num >= 1) {
			currentNum = targetNum; // just an integer value
			isEnd = true;
		}
		text.text = prefix + currentNum; // show up
		if (isEnd) {
			ResetData();
		}
	}
	/// <summary>
	/// Gets the add number.
	/// </summary>
	/// <returns>The add number.</returns>
	float GetAddNum(){ //calulate change num
		if (!isSpeedIncrease) {
			if (ignoreTimeScale) {
				// Fraction of the run elapsed: 0 at the start and 1 after changeTime seconds.
				return (Time.unscaledTime - startTime) / changeTime; // value is equal this time (Current time to end time) divided by 
				//countDown time amount choose time scale or not
			} else {
				return (Time.time - startTime) / changeTime; // value is equal this time (Current time to end time) divided by 
				//countDown time,amount choose time scale or not
			}
		} else {
			if (ignoreTimeScale) {
				addNum += speed * Time.unscaledDeltaTime; //value is current add amount, take some seconds amount of the speed,divided by the speed value
			} else {
				addNum += speed * Time.deltaTime; //value is current add amount, take some seconds amount of the speed,divided by the speed value
			}
			return addNum;
		}
	}
}
