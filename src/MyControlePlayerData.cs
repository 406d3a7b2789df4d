/*
 * Pairs a controlled player's Transform with its PlayingControl; both start null.
 */
using UnityEngine;

public class MyControlePlayerData
{
	public Transform controlPlayer;
	public PlayingControl playingControl;
}
