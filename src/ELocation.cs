/// <summary>
/// The map's locations, each the name of a map child, of its scene and of its "Unlock"/"Visited"
/// quest keys. The map reads 0 to 14 and treats Home (13) as the rematch hint.
/// </summary>
public enum ELocation
{
	BattleStadium,
	BearMine,
	DarkAlley,
	HauntedHouse,
	HouseOnWheels,
	HunkBump,
	Mall,
	RivalsHome,
	School,
	ScienceLab,
	SkatePark,
	TheBigChest,
	TheCave,
	Home,
	TurnipCorp
}
