using UnityEngine;
using TMPro;

public class Level : MonoBehaviour
{
    [SerializeField] int breakableBlocks;//serialized for debugging depths

    [SerializeField] public int level;

    SceneLoader sceneLoader;

    [SerializeField] TextMeshProUGUI displayLevel;

    public void countBlocks()   
    {
        breakableBlocks++;
    }

    public void BreakableBlockDestroyed()
    {
        breakableBlocks--;
        // Each breakable Brick adds one in Start and subtracts one when destroyed. Zero means the
        // level is cleared.
        if(breakableBlocks <= 0)
        {
            // Called by name, so renaming loadNextScene breaks this call without a compile error.
            Invoke("loadNextScene", .5f); //method name, deelay in seconds
        }
    }

    public void loadNextScene()
    {
        sceneLoader.loadNextScene();
    }

    // Start is called before the first frame update
    void Start()
    {
        sceneLoader = FindObjectOfType<SceneLoader>();
        displayLevel.text += " " + level.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
