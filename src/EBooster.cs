/// <summary>
/// The booster pack a battle gives as its prize.
/// </summary>
public enum EBooster
{
	Mystery,
	Bizarre,
	FateOfTheEarth,
	HealthyWeapon,
	HighExplosive,
	IttleHeroes,
	IttleVillain,
	JamPacked,
	Martian,
	PrincessRemedy
}
