/*
 * Keeps the ball at its starting offset from the paddle until the first left click, then launches
 * it with a random upward velocity. After launch, each collision plays a random clip from
 * ballSounds. Every collision also nudges the velocity randomly.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    [SerializeField] Paddle paddle;

    Vector2 barToBallVector;

    bool isLaunched;

    [SerializeField] float randomFactor;

    [SerializeField] float velX, velY;

    [SerializeField] AudioClip[] ballSounds;


    // Cached Reference
    AudioSource audioSource;

    Rigidbody2D rigidbody;
    
    
    // Start is called before the first frame update
    void Start()
    {
        isLaunched = false;
        // Offset is measured once here; lockBallToBar reapplies it each frame so the ball follows
        // the paddle.
        barToBallVector = transform.position - paddle.transform.position;
        audioSource = GetComponent<AudioSource>();
        rigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
        if (!isLaunched)
        {
            lockBallToBar();
        }
        launchOnClick();
    }

    private void lockBallToBar()
    {
        Vector2 paddlePos = new Vector2(paddle.transform.position.x, paddle.transform.position.y);
        transform.position = paddlePos + barToBallVector;
    }

    public void launchOnClick()
    {
        if (!isLaunched && Input.GetMouseButtonDown(0))
        {
            isLaunched = true;
            
            velX = Random.Range(-3f, 5f);
            // velX from -3 to 5 leans rightward, while velY from 12 to 20 always sends the ball
            // upward.
            velY = Random.Range(12f, 20f);

            GetComponent<Rigidbody2D>().velocity = new Vector2(velX, velY);

        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (isLaunched)
        {
            AudioClip clip = ballSounds[Random.Range(0, ballSounds.Length)];
            audioSource.PlayOneShot(clip);
        }
        
        // Each axis gains 0 to randomFactor, so repeated bounces drift off an exact loop.
        Vector2 velocityTweak = new Vector2(Random.Range(0f, randomFactor), Random.Range(0f,randomFactor));
        rigidbody.velocity += velocityTweak;
    }

}
