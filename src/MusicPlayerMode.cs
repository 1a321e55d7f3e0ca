/*
 * Declares two music player modes, random play and normal play.
 */
using UnityEngine;

public enum MusicPlayerMode
{
    RandomPlay,
    NormalPlay
}
