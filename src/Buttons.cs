/*
 * Turns UI button presses and arrow keys into static driving inputs (turn, gas, brake, handbrake)
 * that any script can read without a reference to an instance. Turbo sends start and stop messages
 * to an object named "RCCCanvas" and hides this button's image. Update scales a fill bar by
 * turbo_fill and caps it at 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Buttons : MonoBehaviour
{
    /// <summary>
    /// These are static, so every Buttons instance shares them; turn is -1 left, 0 none, 1 right.
    /// </summary>
    public static float turn, gas, brake, handbrake, turbo;
    public static float turbo_fill = 1;

    public int reduction=2;
    public bool turbo_button;
    public GameObject turbo_fill_obj;

    public bool right, left, accelerate, brake_button;
    public GameObject Button_Turbo;

	void Start ()
	{
		 turbo = 0;
		 turbo_fill = 1;
	}

	public void Button_Accelerate_Start () {
		gas = 1;
	}

	public void Button_Accelerate_Stop () {
		gas = 0;
	}

	public void Button_Turbo_Start () {
		StartCoroutine(Turbo());
	}

	IEnumerator Turbo () {
		// DontRequireReceiver means a missing handler raises no error; Turbo_Stop follows six
		// seconds later.
		GameObject.Find ("RCCCanvas").SendMessage ("Turbo_Start", SendMessageOptions.DontRequireReceiver);
		GetComponent<Image>().enabled = false;
	    yield return new WaitForSeconds (6);
		GameObject.Find ("RCCCanvas").SendMessage ("Turbo_Stop", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_Brake_Start () {
		// Brake and handbrake both set the same AudioSource volume, to 1 on press and 0 on
		// release.
		brake = -1;
		GetComponent<AudioSource> ().volume = 1;
	}

	public void Button_Brake_Stop () {
		brake = 0;
		GetComponent<AudioSource> ().volume = 0;
	}

	public void Button_HandBrake_Start () {
		handbrake = 1;
		GetComponent<AudioSource> ().volume = 1;
	}

	public void Button_HandBrake_Stop () {
		handbrake = 0;
		GetComponent<AudioSource> ().volume = 0;
	}

	public void Button_Turn_Right () {
		turn = 1;
	}

	public void Button_Not_Turn_Right () {
		turn = 0;
	}

	public void Button_Turn_Left () {
		turn = -1;
	}

	public void Button_Not_Turn_Left () {
		turn = 0;
	}

	void Update ()
	{

	    // Only instances flagged right or left react to their arrow key.
	    if (Input.GetKeyDown (KeyCode.RightArrow) && right) {
			turn = 1;
		}

		if (Input.GetKeyUp (KeyCode.RightArrow) && right) {
			turn = 0;
		}

		if (Input.GetKeyDown (KeyCode.LeftArrow) && left) {
			turn = -1;
		}

		if (Input.GetKeyUp (KeyCode.LeftArrow) && left) {
			turn = 0;
		}
	    if (turbo_button)
	    {
		    // The cap runs after scaling, so turbo_fill 1.3 shows a y scale of 1.3 for one frame,
		    // then 1.
		    turbo_fill_obj.GetComponent<RectTransform>().localScale = new Vector3 (1, turbo_fill, 1);
		    
		    if (turbo_fill > 1)
		    {
			    turbo_fill = 1;
		    }
       }
	}
}
