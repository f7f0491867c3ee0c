/*
 * Moves the player from raw axis input and drives the walk animations and footstep audio. Each
 * frame the footstep sound is paused, and it resumes only while a WASD key is held and the game is
 * unpaused. Path triggers swap between the path and grass clips.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    private float vertical;
    private float horizontal;
    public Rigidbody2D rb;
    public float moveSpeed;
    public Animator animator;

    AudioSource audiosource;
    public AudioClip PathWalk;
    public AudioClip Grass;

    // Start is called before the first frame update
    void Start()
    {
        // Looks up the object named "Player" rather than using this one, so the scene needs an
        // object with that name and an AudioSource on it. Playback starts 3 seconds into the clip.
        audiosource = GameObject.Find("Player").GetComponent<AudioSource>();
        audiosource.time = 3f;
        audiosource.Play();
    }

    public int UpdatePlant()
    {
        return 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Pausing here and unpausing below means sound plays only in frames where a movement key
        // is held.
        audiosource.Pause();
        horizontal = Input.GetAxisRaw("Horizontal");
        vertical = Input.GetAxisRaw("Vertical");

        if (Input.GetKey(KeyCode.W) && Time.timeScale > 0)
        {
            animator.SetBool("TordatecWalkUp", true);
            audiosource.UnPause();
        }

        if (Input.GetKey(KeyCode.S) && Time.timeScale > 0)
        {
            animator.SetBool("TordatecWalkDown", true);
            audiosource.UnPause();
        }

        if (Input.GetKey(KeyCode.A) && Time.timeScale > 0)
        {
            transform.eulerAngles = new Vector3(0, 180, 0);
            animator.SetBool("TordatecWakLeft", true);
            audiosource.UnPause();
        }

        if (Input.GetKey(KeyCode.D) && Time.timeScale > 0)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
            animator.SetBool("TordatecWalkRight", true);
            audiosource.UnPause();
        }

        // Key releases are checked without the timeScale test, so letting go while paused still
        // clears the walk flags.
        if (Input.GetKeyUp(KeyCode.W))
        {
            animator.SetBool("TordatecWalkUp", false);
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            animator.SetBool("TordatecWalkRight", false);
        }
        if (Input.GetKeyUp(KeyCode.A))
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
            animator.SetBool("TordatecWakLeft", false);
        }
        if (Input.GetKeyUp(KeyCode.S))
        {
            animator.SetBool("TordatecWalkDown", false);
        }

        // Loops playback over the 3 to 15 second span of the clip.
        if(audiosource.time > 15f)
        {
            audiosource.time = 3f;
        }

        // Raw axes give -1, 0 or 1, so a diagonal moves at about 1.41 times moveSpeed.
        rb.velocity = new Vector2(horizontal, vertical) * moveSpeed;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Entering a path-tagged trigger switches to the path clip at volume 0.4, and leaving one
        // switches back to grass at 0.3.
        if (other.tag == "path")
        {
            audiosource.clip = PathWalk;
            audiosource.volume = 0.4f;
            audiosource.Play();
        }

    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "path")
        {
            audiosource.clip = Grass;
            audiosource.volume = 0.3f;
            audiosource.Play();
        }

    }

}
