/// <summary>
/// Which reset point Spaw_skersli_vacamie reports, one per point named reset_point1 to 5.
/// </summary>
public enum SpawnState
{
	TrubaState1,
	TrubaState2,
	TrubaState3,
	TrubaState4,
	TrubaState5
}
