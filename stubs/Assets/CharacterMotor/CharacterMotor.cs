// Stands in for the character motor script (CharacterMotor) that moves the player on foot; the game
// only turns it off (enabled = false), so it holds nothing of its own.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {

}
