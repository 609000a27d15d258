/*
 * Maps the keyboard axes to an Animator "Direction" integer: up is 3, down 2, right 4 and left 1.
 * Vertical input wins over horizontal, and with no input the last value stays.
 */
using UnityEngine;

public class AnimationTest : MonoBehaviour 
{

	Animator animator;

	// Use this for initialization
	void Start () 
	{
		animator = GetComponent<Animator>();
	}

	void Update()
	{
		float vertical = Input.GetAxis("Vertical");
		float horizontal = Input.GetAxis("Horizontal");

		if(vertical > 0)
		{
			animator.SetInteger("Direction", 3);
		}
		else if(vertical < 0)
		{
			animator.SetInteger("Direction", 2);
		}
		else if(horizontal > 0)
		{
			animator.SetInteger("Direction", 4);
		}
		else if(horizontal < 0)
		{
			animator.SetInteger("Direction", 1);
		}
	}
}
