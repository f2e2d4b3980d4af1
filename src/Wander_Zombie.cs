/*
 * Wandering for a male zombie: the same random walk as wander_Citizen (speed, new heading every
 * directionChangeInterval). The fight and trigger scripts switch it off while the male zombie
 * attacks or lies down, and back on with a new speed afterwards.
 */
using UnityEngine;

public class Wander_Zombie : wander_Citizen {
}
