/*
 * Holds the tens digit of the tape counter, kept in the range 0 to 9, and carries into the
 * hundreds digit when it wraps around. Every change goes to the animator's count_of_10 parameter,
 * with the speed set to the ones digit's speedMultiplier times 0.6.
 */
using UnityEngine;
using UnityEngine.UI;

public class Counter_10_Controller : MonoBehaviour {

  public Counter_1_Controller counter_1_Controller;
  public Counter_100_Controller counter_100_Controller;
  public int countOf10s;
  Animator counter10Anim;

  // Start is called before the first frame update
  void Start() {
    counter10Anim = GetComponent<Animator>();
    countOf10s = 0;
    counter10Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
  }

  public void Next() {
    counter10Anim.SetBool("Reset", false);
    countOf10s++;
    counter10Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
    // Example: at 9, Next makes 10, which wraps to 0 and advances the hundreds digit by one.
    if(countOf10s>9) {   
      countOf10s = 0;
      counter_100_Controller.Next();
    }
    counter10Anim.SetInteger("count_of_10", countOf10s);
  }

  public void Previous() {
    counter10Anim.SetBool("Reset", false);
    countOf10s--;
    counter10Anim.SetFloat("SpeedMultiplier", Mathf.Abs(counter_1_Controller.speedMultiplier*0.6f));
    if(countOf10s<0) {   
      countOf10s = 9;
      counter_100_Controller.Previous();
    }
    counter10Anim.SetInteger("count_of_10", countOf10s);
  }

  public void Reset() {
    counter10Anim.SetFloat("SpeedMultiplier", counter_1_Controller.speedMultiplier*0.6f);
    counter10Anim.SetBool("Reset", true);
    countOf10s = 0;
    counter10Anim.SetInteger("count_of_10", countOf10s);
    // This way one Reset call here zeroes both the tens and the hundreds digits.
    counter_100_Controller.Reset();
  }

  //from animation
  public void ResetReset() {
    counter10Anim.SetBool("Reset", false);
  }

}
