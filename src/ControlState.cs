/// <summary>
/// A touch interaction moves through these states and ends in WaitingForNoFingers before control
/// resets.
/// </summary>
public enum ControlState
{
	WaitingForFirstTouch,	// waiting for player's first touch on the character
	WaitingForSecondTouch,	// movement has been enabled, waiting for player's second touch on the character
	MovingCharacter,		// player is controlling the movement of the character
	WaitingForMovement,		// character is set to go to a location, but hasn't reached it yet
	ZoomingCamera,			// player is zooming the camera
	RotatingCamera,			// player is rotating the camera
	WaitingForNoFingers,	// waiting for player to stop touching the screen, end of control
}
