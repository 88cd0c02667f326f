/*
 * Keeps records, lifetime totals, settings, the chosen ball and map, and the play mode in static
 * fields that scripts in every scene read and write directly.
 */
using UnityEngine;


[System.Serializable]
public class Game 
{
    static public Game current;

    static public int max_combo;
    static public int max_points;

    static public int max_e_combo;  
    static public int max_e_points;  

    static public int max_h_combo;  
    static public int max_h_points;  

    static public int max_clean;
    static public int total_points;
    static public int total_throw;
    static public int total_hits;
    static public int total_clean;

    /// <summary>
    /// Must hold an entry for each ball index from 0 to 30 before the selection screen reads it.
    /// </summary>
    static public bool[] balls_opened;

    static public int current_ball;

    static public int current_map;

    /// <summary>
    /// When false, Ball_logic plays no bounce or basket sounds.
    /// </summary>
    static public bool sound = true;
    static public bool music = true;

    public enum Modes { SCORE, COMBO, MENU, BALL };
    static public Modes mode;

    static public int hits;
    static public int throws;

    int prev_combo;

    static public bool login;

    static public int rate_us;

    static public int next_interstitial = 1;
}
