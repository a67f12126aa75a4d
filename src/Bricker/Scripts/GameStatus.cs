/*
 * Shows the score, seeded at Start from ScoreManager so it carries across levels, and adds
 * scorePerBlock whenever a brick calls score. Each frame it applies timescale to Time.timeScale.
 */
using UnityEngine;
using TMPro;

public class GameStatus : MonoBehaviour
{

    [SerializeField] int currentScore = 0;

    [SerializeField] TextMeshProUGUI displayScore;

    [Range(.1f, 10)]
    [SerializeField] float timescale = 1f;

    [SerializeField] int scorePerBlock = 10;

    // Start is called before the first frame update
    void Start()
    {
        currentScore = ScoreManager.getCurrScore();
        displayScore.text = currentScore.ToString();
        Debug.Log("CS: " + ScoreManager.getCurrScore());
    }

    // Update is called once per frame
    void Update()
    {
        Time.timeScale = timescale;    
    }

    public void score()
    {
        currentScore += scorePerBlock;
        displayScore.text = currentScore.ToString();
        // Written back so the next scene's GameStatus starts from this total.
        ScoreManager.setCurrScore(currentScore);
    }
}
