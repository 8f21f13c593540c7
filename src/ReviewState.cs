/// <summary>
/// Whether the review has been asked for, saved as an int in PlayerPrefs.
/// </summary>
public enum ReviewState {
	Off,
	On
}
