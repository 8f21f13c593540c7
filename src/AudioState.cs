/// <summary>
/// On/off setting for music and sound effects, saved as an int in PlayerPrefs.
/// </summary>
public enum AudioState {
	turnOn,
	turnOff
}
