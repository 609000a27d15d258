/*
 * Whenever the object is enabled and the animator has already been cached in Start, the configured
 * animatorStateInfo is pushed into the animator's Play State integer.
 */
using UnityEngine;

public class AnimateKingdomFlag : MonoBehaviour
{

    public int animatorStateInfo = 0;
    private Animator animator = null;
    private void Start()
    {

  
      animator = this.GetComponent<Animator>();
      
    }

    private void OnEnable()
    {
        if (animator != null)
        {
          animator.SetInteger("Play State", animatorStateInfo);
        }
        
    }
}
