/*
 * Wandering for a police officer: the same random walk as wander_Citizen (speed, new heading every
 * directionChangeInterval). The fight and trigger scripts switch it off while the police officer
 * attacks or lies down, and back on afterwards.
 */
using UnityEngine;

public class Wander_Police : wander_Citizen {
}
