/*
 * At Start, each Breakable-tagged brick registers itself with the scene's Level. Every collision
 * plays breakSound at the camera. A Breakable brick shows the next sprite from hitSprites on each
 * hit. On its final hit it is destroyed, spawns a half-second particle effect, tells Level one
 * block is gone and adds to the score through GameStatus.
 */
using UnityEngine;

public class Brick : MonoBehaviour
{
    [SerializeField] AudioClip breakSound;

    [SerializeField] GameObject particleEffect;

    int maxHits;

    [SerializeField] Sprite[] hitSprites;

    Level level;

    [SerializeField] int timesHit = 0;

    // Start is called before the first frame update
    public void Start()
    {
        countBreakableBlocks();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        AudioSource.PlayClipAtPoint(breakSound, Camera.main.transform.position);

        if (tag == "Breakable")
        {
            timesHit += 1;
            maxHits = hitSprites.Length + 1;
            // With two hit sprites, maxHits is 3: hits one and two show sprites 0 and 1, and hit
            // three destroys the brick.
            if (timesHit >= maxHits)
            {
                Destroy(gameObject);
                triggerEffect();
                level.BreakableBlockDestroyed();
                FindObjectOfType<GameStatus>().score();
            }
            else
            {
                changeSprite();
            }
        }
    }

    private void changeSprite()
    {
        int spriteIndex = timesHit - 1;
        GetComponent<SpriteRenderer>().sprite = hitSprites[spriteIndex];
    }

    private void triggerEffect()
    {
        GameObject sparklesVFX = Instantiate(particleEffect, transform.position, transform.rotation);
        Destroy(sparklesVFX, .5f);
    }

    private void countBreakableBlocks()
    {
        level = FindObjectOfType<Level>();
        if (tag == "Breakable")
        {
            level.countBlocks();
        }    
    }
}
