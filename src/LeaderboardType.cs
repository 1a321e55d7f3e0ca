/*
 * Declares two leaderboard kinds, a numeric one and a timer one.
 */
using UnityEngine;

public enum LeaderboardType
{
    Numeric,
    Timer
}
