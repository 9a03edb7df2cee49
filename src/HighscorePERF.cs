/*
 * Holds a username with its integer score as one value-type record.
 */
using UnityEngine;

public struct HighscorePERF {
    public string username;
    public int score;

    public HighscorePERF(string _username, int _score)
    {
        username = _username;
        score = _score;
    }
}
