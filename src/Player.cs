/*
 * Drives a CharacterController from the keyboard axes relative to the object's facing, adds its
 * own gravity, and sets a walk parameter on a child Animator. Each frame it picks the animation,
 * updates vertical speed, then calls Move once.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    public float speed = 600;

    public float turnSpeed = 400;

    private Vector3 moveDirection = Vector3.zero;

    private Vector3 gravityMove = Vector3.zero;

    public float gravity = 20;

    private float verticalSpeed;

    private CharacterController controller;

    private Animator anim;

    void Start () 
    {
        controller = GetComponent <CharacterController> ();
        anim = gameObject.GetComponentInChildren<Animator>();
    }

    void Update () 
       {

        if (Input.GetKey("w"))
        {
            anim.SetInteger("AnimationPar", 1);
        }
        else
        {
            anim.SetInteger("AnimationPar", 0);
        }

        // Vertical speed resets on the ground and otherwise falls by gravity for each second in
        // the air, so half a second airborne with gravity 20 gives −10.
        if (controller.isGrounded) 
        {
            verticalSpeed = 0.0F;
        } 
        else 
        {
            verticalSpeed -= gravity * Time.deltaTime;
        }

        moveDirection = transform.forward * Input.GetAxis("Vertical") +  transform.right * Input.GetAxis("Horizontal");
        
        gravityMove = new Vector3(0, verticalSpeed, 0);

        // Speed scales only the axis input, while gravity moves the object unscaled.
        controller.Move(moveDirection * speed * Time.deltaTime + Time.deltaTime * gravityMove);
    }
}
