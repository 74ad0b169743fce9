/*
 * Holds the hundreds digit of the tape counter, kept in the range 0 to 9. It copies the digit to
 * the animator's count_of_100 parameter, with the speed set to the ones digit's speedMultiplier
 * times 0.6. Reset sets the animator's Reset flag, and the next step or the animation's ResetReset
 * call clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Counter_100_Controller : MonoBehaviour {

  public Counter_1_Controller counter_1_Controller;
  public int countOf100s;
  Animator counter100Anim;

  // Start is called before the first frame update
  void Start() {
    counter100Anim = GetComponent<Animator>();
    countOf100s = 0;
    counter100Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
  }

  public void Next() {
    counter100Anim.SetBool("Reset", false);
    counter100Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
    // Next wraps 9 to 0 and Previous wraps 0 to 9, so the digit rolls over like a wheel.
    countOf100s = countOf100s == 9 ? 0 : countOf100s + 1;
    counter100Anim.SetInteger("count_of_100", countOf100s);
  }

  public void Previous() {
    counter100Anim.SetBool("Reset", false);
    counter100Anim.SetFloat("SpeedMultiplier", Mathf.Abs(counter_1_Controller.speedMultiplier*0.6f));
    countOf100s = countOf100s == 0 ? 9 : countOf100s - 1;
    counter100Anim.SetInteger("count_of_100", countOf100s);
  }

  public void Reset() {
    counter100Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
    counter100Anim.SetBool("Reset", true);
    countOf100s = 0;
    counter100Anim.SetInteger("count_of_100", countOf100s);
  }

  //from animation
  public void ResetReset() {
    counter100Anim.SetBool("Reset", false);
  }

}
