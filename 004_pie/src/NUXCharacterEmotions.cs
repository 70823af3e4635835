/// <summary>
/// Character emotion values, explicitly numbered 0 to 9 with Default as 0.
/// </summary>
public enum NUXCharacterEmotions
{
	Default = 0,
	Happy = 1,
	Blink = 2,
	Sad = 3,
	Mad = 4,
	Serious = 5,
	Crushed = 6,
	Laughing = 7,
	Win = 8,
	Waiting = 9
}
