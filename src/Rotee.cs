/// <summary>
/// Turning state of the pipe in RoteTrubu: not turning, turning left or turning right.
/// </summary>
public enum Rotee
{
	none,
	left,
	right
}
