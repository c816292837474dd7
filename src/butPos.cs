/// <summary>
/// Press movement of an end screen button (endScreen.fwdButton). The resting value comes first,
/// so an unset entry is stopped.
/// </summary>
public enum butPos
{
	stopped,
	forward,
	backward
}
