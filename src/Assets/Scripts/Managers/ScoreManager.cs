/*
 * Holds the running score in one static field, so it survives scene loads between levels.
 */
using UnityEngine;

public static class ScoreManager
{
    private static int CURR_SCORE;

    public static int getCurrScore()
    {
        return CURR_SCORE;
    }

    public static void setCurrScore(int s)
    {
        CURR_SCORE = s;
    }

    public static void scoreReset()
    {
        CURR_SCORE = 0;
    }
}
